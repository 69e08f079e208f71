/*
 * Builds a printed-pages statistics report: a chart for each level-1 column group, a four-cell
 * table for each detail row, and running totals in the group footer. InitializeComponent creates
 * the bands, tables, chart and data set, and makes the data set the report's DataSource. Before
 * each column group prints, a handler narrows the chart's single series to the current group
 * value. It also sets the axis format and title from DisplayBy and sorts the chart's table, and
 * the after-print handler clears that sort. GroupField and DisplayBy must be set before printing,
 * because these handlers read them for every group.
 */
#region using...
using System;
using System.ComponentModel;
using System.Drawing.Printing;

using DevExpress.XtraCharts;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;
using System.Runtime.CompilerServices;
using EventReports;
using Licensing;
#endregion

namespace ObtaTia.EventReportLibrary.Reports
{
    public class PrintingDailyStatsReport : ObtaTia.DocumentConfigurations.EventReportBase
    {
        private IContainer components;
        /// <summary>
        /// Holds the query result that the report prints; InitializeComponent sets it to one
        /// column, no stat field and the Min statistics type.
        /// </summary>
        private QueryEventDesign DataSet;
        private XRTable xrTable2;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell13;
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTableCell xrTableCell3;
        private XRTable xrTable1;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        /// <summary>
        /// This is a level-1 group header that holds only the chart, so its print handlers can
        /// change the chart for each group.
        /// </summary>
        private GroupHeaderBand ColumnGroupDetail;
        private XRChart xrChart1;
        private XRTable xrTable4;
        private XRTableRow xrTableRow1;
        /// <summary>
        /// The footer row has four cells: Col0Count gets the period name at print time, and
        /// Col1Count to Col3Count are bound summaries that reset for each group.
        /// </summary>
        private XRTableCell Col2Count;
        private XRTableCell Col0Count;
        private XRTableCell Col1Count;
        private XRTableCell Col3Count;
        private GroupFooterBand GroupFooterLocationGroup;
        private GroupFooterBand GroupFooterGroup;


        /// <summary>
        /// The container is disposed only when disposing is true; the base is always called whether
        /// or not the container exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control is created and given BeginInit before any property is set, so the settings
        /// are applied together at EndInit. Sizes, positions and texts come from the resource
        /// manager, which reads the current UI culture. Col1Count to Col3Count get summaries with
        /// Running set to Group, so their totals restart with each group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void InitializeComponent()
        {
            var xyDiagram1 = new XYDiagram();
            var series1 = new Series();
            var chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingDailyStatsReport));
            var xrSummary1 = new XRSummary();
            var xrSummary2 = new XRSummary();
            var xrSummary3 = new XRSummary();
            DataSet = new QueryEventDesign();
            ColumnGroupDetail = new GroupHeaderBand();
            xrChart1 = new XRChart();
            xrTable2 = new XRTable();
            xrTableRow4 = new XRTableRow();
            xrTableCell13 = new XRTableCell();
            xrTableCell1 = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell3 = new XRTableCell();
            xrTable1 = new XRTable();
            xrTableRow3 = new XRTableRow();
            xrTableCell9 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            xrTableCell11 = new XRTableCell();
            xrTableCell12 = new XRTableCell();
            xrTable4 = new XRTable();
            xrTableRow1 = new XRTableRow();
            Col0Count = new XRTableCell();
            Col1Count = new XRTableCell();
            Col2Count = new XRTableCell();
            Col3Count = new XRTableCell();
            GroupFooterLocationGroup = new GroupFooterBand();
            GroupFooterGroup = new GroupFooterBand();
            ((ISupportInitialize)(DataSet)).BeginInit();
            ((ISupportInitialize)(xrChart1)).BeginInit();
            ((ISupportInitialize)(xyDiagram1)).BeginInit();
            ((ISupportInitialize)(series1)).BeginInit();
            ((ISupportInitialize)(xrTable2)).BeginInit();
            ((ISupportInitialize)(xrTable1)).BeginInit();
            ((ISupportInitialize)(xrTable4)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();

            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] {
            xrTable2});
            GroupHeader1.GroupUnion = GroupUnion.WithFirstDetail;
            GroupHeader1.Height = 25;
            GroupHeader1.KeepTogether = true;
            GroupHeader1.RepeatEveryPage = true;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new XRControl[] {
            xrTable4});
            GroupFooter1.Height = 34;
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] {
            xrTable1});
            Detail.Height = 17;
            // 
            // GroupHeader2
            // 
            GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField(NativeLoader.Get(54584), XRColumnSortOrder.Ascending)});
            GroupHeader2.Level = 2;
            // 
            // GroupLabel
            // 
            GroupLabel.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(54600), null, NativeLoader.Get(54612), "")});
            resources.ApplyResources(GroupLabel, NativeLoader.Get(54652));
            // 
            // titlePictureRight
            // 
            resources.ApplyResources(titlePictureRight, NativeLoader.Get(54676));
            // 
            // titlePictureLeft
            // 
            resources.ApplyResources(titlePictureLeft, NativeLoader.Get(54714));
            // 
            // DataSet
            // 
            DataSet.ColumnField = null;
            DataSet.ColumnGroupFields = (System.Collections.ObjectModel.Collection<string>)resources.GetObject(NativeLoader.Get(54750));
            DataSet.Columns = 1;
            DataSet.DataSetName = NativeLoader.Get(54824);
            DataSet.FieldStat = null;
            resources.ApplyResources(DataSet, NativeLoader.Get(54848));
            DataSet.StatGroupField = null;
            DataSet.StatsOnly = false;
            DataSet.StatsType = QueryDataSetBase.StatisticsType.Min;
            // 
            // ColumnGroupDetail
            // 
            ColumnGroupDetail.Controls.AddRange(new XRControl[] {
            xrChart1});
            ColumnGroupDetail.Height = 484;
            ColumnGroupDetail.Level = 1;
            ColumnGroupDetail.Name = NativeLoader.Get(54886);
            ColumnGroupDetail.AfterPrint += ColumnGroupDetail_AfterPrint;
            ColumnGroupDetail.BeforePrint += ColumnGroupDetail_BeforePrint;
            // 
            // xrChart1
            // 
            xrChart1.AppearanceName = NativeLoader.Get(54914);
            resources.ApplyResources(xrChart1, NativeLoader.Get(54938));
            xrChart1.Borders = BorderSide.None;
            xyDiagram1.AxisX.Label.Angle = 45;
            xyDiagram1.AxisX.Label.Antialiasing = true;
            xyDiagram1.AxisX.GridSpacingAuto = false;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Label.Angle = 45;
            xyDiagram1.AxisY.Label.Antialiasing = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            xrChart1.Diagram = xyDiagram1;
            xrChart1.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            xrChart1.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            xrChart1.Legend.EquallySpacedItems = false;
            xrChart1.Legend.Direction = LegendDirection.LeftToRight;
            xrChart1.Name = NativeLoader.Get(54958);
            xrChart1.PaletteBaseColorNumber = 3;
            series1.Name = NativeLoader.Get(54978);
            series1.ValueDataMembersSerializable = NativeLoader.Get(54992);
            xrChart1.SeriesSerializable = new Series[] {
        series1};
            resources.ApplyResources(chartTitle1, NativeLoader.Get(55034));
            xrChart1.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // xrTable2
            // 
            resources.ApplyResources(xrTable2, NativeLoader.Get(55060));
            xrTable2.Name = NativeLoader.Get(55080);
            xrTable2.Rows.AddRange(new XRTableRow[] {
            xrTableRow4});
            xrTableRow4.Cells.AddRange(new XRTableCell[] {
            xrTableCell13,
            xrTableCell1,
            xrTableCell2,
            xrTableCell3});
            xrTableRow4.Name = NativeLoader.Get(55100);
            resources.ApplyResources(xrTableRow4, NativeLoader.Get(55126));
            // 
            // xrTableCell13
            // 
            xrTableCell13.Borders = BorderSide.All;
            resources.ApplyResources(xrTableCell13, NativeLoader.Get(55152));
            xrTableCell13.Name = NativeLoader.Get(55176);
            xrTableCell13.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell13.StyleName = NativeLoader.Get(55200);
            xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            resources.ApplyResources(xrTableCell1, NativeLoader.Get(55232));
            xrTableCell1.Name = NativeLoader.Get(55260);
            xrTableCell1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell1.StyleName = NativeLoader.Get(55288);
            xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableCell2
            // 
            xrTableCell2.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            resources.ApplyResources(xrTableCell2, NativeLoader.Get(55320));
            xrTableCell2.Name = NativeLoader.Get(55348);
            xrTableCell2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell2.StyleName = NativeLoader.Get(55376);
            xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            resources.ApplyResources(xrTableCell3, NativeLoader.Get(55408));
            xrTableCell3.Name = NativeLoader.Get(55436);
            xrTableCell3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell3.StyleName = NativeLoader.Get(55464);
            xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // xrTable1
            // 
            xrTable1.EvenStyleName = NativeLoader.Get(55496);
            resources.ApplyResources(xrTable1, NativeLoader.Get(55530));
            xrTable1.Name = NativeLoader.Get(55550);
            xrTable1.OddStyleName = NativeLoader.Get(55570);
            xrTable1.Rows.AddRange(new XRTableRow[] {
            xrTableRow3});
            xrTableRow3.Cells.AddRange(new XRTableCell[] {
            xrTableCell9,
            xrTableCell10,
            xrTableCell11,
            xrTableCell12});
            xrTableRow3.Name = NativeLoader.Get(55602);
            resources.ApplyResources(xrTableRow3, NativeLoader.Get(55628));
            // 
            // xrTableCell9
            // 
            xrTableCell9.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            xrTableCell9.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(55654), null, NativeLoader.Get(55666), "")});
            resources.ApplyResources(xrTableCell9, NativeLoader.Get(55712));
            xrTableCell9.Name = NativeLoader.Get(55746);
            xrTableCell9.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            xrTableCell9.BeforePrint += xrTableCell9_BeforePrint;
            // 
            // xrTableCell10
            // 
            xrTableCell10.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell10.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(55780), null, NativeLoader.Get(55792), "")});
            resources.ApplyResources(xrTableCell10, NativeLoader.Get(55834));
            xrTableCell10.Name = NativeLoader.Get(55862);
            xrTableCell10.Padding = new PaddingInfo(2, 6, 0, 0, 100F);
            xrTableCell10.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell11.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(55890), null, NativeLoader.Get(55902), NativeLoader.Get(55942))});
            resources.ApplyResources(xrTableCell11, NativeLoader.Get(55962));
            xrTableCell11.Name = NativeLoader.Get(55990);
            xrTableCell11.Padding = new PaddingInfo(2, 6, 0, 0, 100F);
            xrTableCell11.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrTableCell12
            // 
            xrTableCell12.Borders = BorderSide.Right | BorderSide.Bottom;
            xrTableCell12.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(56018), null, NativeLoader.Get(56030), "")});
            resources.ApplyResources(xrTableCell12, NativeLoader.Get(56068));
            xrTableCell12.Name = NativeLoader.Get(56096);
            xrTableCell12.Padding = new PaddingInfo(2, 6, 0, 0, 100F);
            xrTableCell12.TextAlignment = TextAlignment.MiddleRight;
            // 
            // xrTable4
            // 
            xrTable4.Borders = BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
            resources.ApplyResources(xrTable4, NativeLoader.Get(56124));
            xrTable4.Name = NativeLoader.Get(56144);
            xrTable4.Rows.AddRange(new XRTableRow[] {
            xrTableRow1});
            xrTableRow1.Cells.AddRange(new XRTableCell[] {
            Col0Count,
            Col1Count,
            Col2Count,
            Col3Count});
            xrTableRow1.Name = NativeLoader.Get(56164);
            resources.ApplyResources(xrTableRow1, NativeLoader.Get(56190));
            // 
            // Col0Count
            // 
            resources.ApplyResources(Col0Count, NativeLoader.Get(56216));
            Col0Count.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
            Col0Count.Name = NativeLoader.Get(56244);
            Col0Count.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            Col0Count.TextAlignment = TextAlignment.MiddleCenter;
            // 
            // Col1Count
            // 
            resources.ApplyResources(Col1Count, NativeLoader.Get(56272));
            Col1Count.Borders = BorderSide.Right | BorderSide.Bottom;
            Col1Count.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(56302), null, NativeLoader.Get(56314), "")});
            Col1Count.Name = NativeLoader.Get(56356);
            Col1Count.Padding = new PaddingInfo(2, 6, 0, 0, 100F);
            xrSummary1.Running = SummaryRunning.Group;
            resources.ApplyResources(xrSummary1, NativeLoader.Get(56386));
            Col1Count.Summary = xrSummary1;
            Col1Count.TextAlignment = TextAlignment.MiddleRight;
            // 
            // Col2Count
            // 
            resources.ApplyResources(Col2Count, NativeLoader.Get(56410));
            Col2Count.Borders = BorderSide.Right | BorderSide.Bottom;
            Col2Count.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(56440), null, NativeLoader.Get(56452), "")});
            Col2Count.Name = NativeLoader.Get(56492);
            Col2Count.Padding = new PaddingInfo(2, 6, 0, 0, 100F);
            xrSummary2.Running = SummaryRunning.Group;
            resources.ApplyResources(xrSummary2, NativeLoader.Get(56522));
            Col2Count.Summary = xrSummary2;
            Col2Count.TextAlignment = TextAlignment.MiddleRight;
            // 
            // Col3Count
            // 
            resources.ApplyResources(Col3Count, NativeLoader.Get(56546));
            Col3Count.Borders = BorderSide.Right | BorderSide.Bottom;
            Col3Count.DataBindings.AddRange(new XRBinding[] {
            new XRBinding(NativeLoader.Get(56576), null, NativeLoader.Get(56588), "")});
            Col3Count.Name = NativeLoader.Get(56626);
            Col3Count.Padding = new PaddingInfo(2, 6, 0, 0, 100F);
            xrSummary3.Running = SummaryRunning.Group;
            resources.ApplyResources(xrSummary3, NativeLoader.Get(56656));
            Col3Count.Summary = xrSummary3;
            Col3Count.TextAlignment = TextAlignment.MiddleRight;

            // 
            // GroupFooterLocationGroup
            // 
            GroupFooterLocationGroup.Height = 16;
            GroupFooterLocationGroup.Level = 1;
            GroupFooterLocationGroup.Name = NativeLoader.Get(56680);

            // 
            // GroupFooterGroup
            // 
            GroupFooterGroup.Height = 24;
            GroupFooterGroup.Level = 2;
            GroupFooterGroup.Name = NativeLoader.Get(56708);
            // 
            // PrintingDailyStatsReport
            // 
            Bands.AddRange(new Band[] {
            ColumnGroupDetail,
            GroupFooterGroup});
            DataSource = DataSet;
            DefaultPrinterSettingsUsing.UsePaperKind = true;
            resources.ApplyResources(this, NativeLoader.Get(56736));
            ExportOptions.Csv.EncodingType = ((EncodingType)(resources.GetObject(NativeLoader.Get(56750))));
            ExportOptions.Html.CharacterSet = resources.GetString(NativeLoader.Get(56864));
            ExportOptions.Html.Title = resources.GetString(NativeLoader.Get(56980));
            ExportOptions.Mht.CharacterSet = resources.GetString(NativeLoader.Get(57082));
            ExportOptions.Mht.Title = resources.GetString(NativeLoader.Get(57196));
            ExportOptions.Pdf.DocumentOptions.Application = resources.GetString(NativeLoader.Get(57296));
            ExportOptions.Pdf.DocumentOptions.Author = resources.GetString(NativeLoader.Get(57440));
            ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString(NativeLoader.Get(57574));
            ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString(NativeLoader.Get(57712));
            ExportOptions.Pdf.DocumentOptions.Title = resources.GetString(NativeLoader.Get(57848));
            ExportOptions.Text.EncodingType = ((EncodingType)(resources.GetObject(NativeLoader.Get(57980))));
            ExportOptions.Xls.SheetName = resources.GetString(NativeLoader.Get(58096));
            Version = NativeLoader.Get(58204);

            ((ISupportInitialize)(DataSet)).EndInit();
            ((ISupportInitialize)(xyDiagram1)).EndInit();
            ((ISupportInitialize)(series1)).EndInit();
            ((ISupportInitialize)(xrChart1)).EndInit();
            ((ISupportInitialize)(xrTable2)).EndInit();
            ((ISupportInitialize)(xrTable1)).EndInit();
            ((ISupportInitialize)(xrTable4)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
        #region variables

        /// <summary>
        /// This constructor leaves DisplayBy at 0, so the chart uses short-date arguments and the
        /// first cell trims its text until DisplayBy is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public PrintingDailyStatsReport() :
            base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DisplayBy must match an index of EventReportColumns.PeriodNames, since the print
        /// handlers use it as one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public PrintingDailyStatsReport(string groupField, int displayBy) :
            this()
        {
            // Both values are set after InitializeComponent, so they are in place before any print
            // handler reads them.
            GroupField = groupField;
            DisplayBy = displayBy;
        }

        /// <summary>
        /// Read on every group print, so changing it after printing starts changes later groups
        /// only.
        /// </summary>
        public int DisplayBy { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        #endregion

        #region events

        /// <summary>
        /// Runs once before each level-1 group prints. The chart and its series are shared by all
        /// groups, so each setting here replaces the one from the group before.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void ColumnGroupDetail_BeforePrint(object sender, PrintEventArgs e)
        {
            if (!string.IsNullOrEmpty(GroupField))
            {
                // The chart gets its own filter per group so each group's chart plots only that
                // group's rows; without it every group header would chart the whole data set.
                var dataFilter = new DataFilter { ColumnName = string.Format(NativeLoader.Get(58214), GroupField), DataType = Type.GetType(NativeLoader.Get(58248)), Condition = DataFilterCondition.Equal, Value = GetCurrentColumnString(GroupField) };
                // Filters are cleared first because this runs once per group and the series is
                // shared, so filters from earlier groups would otherwise pile up.
                xrChart1.Series[0].DataFilters.Clear();
                xrChart1.Series[0].DataFilters.AddRange(new[] { dataFilter });
            }
            switch (DisplayBy)
            {
                // Case 0 keeps a date-like argument shown as a short date; cases 1 and 2 treat the
                // period as a plain number, and case 3 (the year) a number with whole-number
                // labels.
                case 0:
                    xrChart1.Series[0].ArgumentScaleType = ScaleType.Auto;
                    xrChart1.Series[0].PointOptions.ArgumentDateTimeOptions.Format = DateTimeFormat.ShortDate;
                    break;
                case 1:
                case 2:
                    xrChart1.Series[0].ArgumentScaleType = ScaleType.Numerical;
                    xrChart1.Series[0].PointOptions.ArgumentNumericOptions.Format = NumericFormat.General;
                    break;
                case 3:
                    xrChart1.Series[0].ArgumentScaleType = ScaleType.Numerical;
                    xrChart1.Series[0].PointOptions.ArgumentNumericOptions.Format = NumericFormat.Number;
                    xrChart1.Series[0].PointOptions.ArgumentNumericOptions.Precision = 0;
                    break;
            }
            // DisplayBy indexes PeriodNames directly, so any value outside that array's range
            // throws here; the switch above silently leaves the axis settings from the previous
            // group for such values.
            Col0Count.Text = EventReportColumns.PeriodNames[DisplayBy];
            ((System.Data.DataSet)xrChart1.DataSource).Tables[NativeLoader.Get(58278)].DefaultView.Sort = NativeLoader.Get(58304);
            // The argument and value members are set again for every group. ValueDataMembers is
            // cleared first so the series keeps exactly one value column.
            xrChart1.Series[0].ArgumentDataMember = NativeLoader.Get(58334);
            xrChart1.Series[0].ValueDataMembers.Clear();
            xrChart1.Series[0].ValueDataMembers.AddRange(new[] { NativeLoader.Get(58380) });
            ((Title)xrChart1.Titles[0]).Text = string.Format(NativeLoader.Get(58422), Resources.PrintedPagesPer, EventReportColumns.PeriodNames[DisplayBy]);
        }

        /// <summary>
        /// Undoes the sort applied before printing so the shared table's default view is left
        /// unsorted for whatever reads it after the chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void ColumnGroupDetail_AfterPrint(object sender, EventArgs e)
        {
            ((System.Data.DataSet)xrChart1.DataSource).Tables[NativeLoader.Get(58440)].DefaultView.Sort = string.Empty;
        }

        /// <summary>
        /// Runs for every detail row and works on the text that the binding has already put in the
        /// cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void xrTableCell9_BeforePrint(object sender, PrintEventArgs e)
        {
            // Only the first period value has its text cut at the first occurrence of the marker
            // string, leaving everything before it; other periods print the bound text unchanged.
            if (DisplayBy == 0)
            {
                var index = xrTableCell9.Text.IndexOf(NativeLoader.Get(58466));
                // IndexOf returns -1 when the marker is missing, so the text stays whole. If the
                // marker is at index 0, Remove leaves the cell empty.
                if (index >= 0)
                    xrTableCell9.Text = xrTableCell9.Text.Remove(index);
            }
        }

        #endregion
    }
}
