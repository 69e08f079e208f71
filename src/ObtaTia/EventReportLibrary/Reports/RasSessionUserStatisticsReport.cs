/*
 * Defines a landscape DevExpress report that reads from a QueryEventDesign data source. A level-1
 * group header holds a bar chart, and the detail band holds one eleven-cell table row per record.
 * InitializeComponent builds the bands, tables and chart and attaches the BeforePrint handlers.
 * The constructors then choose the chart's value column, its axis title and an optional field that
 * limits the chart to the current group. Whenever a level-1 group header prints, the chart's one
 * series is refiltered and rebound, and whenever a duration cell prints, its bound number is
 * rewritten as a duration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using DevExpress.XtraCharts;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;
using Licensing;


namespace ObtaTia.EventReportLibrary.Reports
{
	/// <summary>
	/// Per-user session statistics: a bar chart in the level-1 group header and one table row per
	/// record, with four duration columns formatted as hours:minutes:seconds.
	/// </summary>
	public class RasSessionUserStatisticsReport : ObtaTia.DocumentConfigurations.EventReportBase
	{
		/// <summary>
		/// Written into the chart's Y-axis title each time a level-1 group header prints; defaults
		/// to the SessionCount resource.
		/// </summary>
		public string ValueDataMemberTitle { get; set; }
		/// <summary>
		/// Field whose current value limits the chart to one group; empty by default, which leaves
		/// the chart unfiltered.
		/// </summary>
		public string ValueGroupField { get; set; }

        /// <summary>
        /// Default value column; the three-argument constructor replaces it, and
        /// groupHeaderBand_BeforePrint applies it to the chart.
        /// </summary>
        string ValueDataMember = "SessionCount";

        private System.ComponentModel.IContainer components;
        private GroupHeaderBand headerBand;
        private XRTable headerTable;
        private XRTableRow headerRow;
        private XRTableCell headerCell1;
        private XRTableCell headerCell2;
        private XRTableCell headerCell3;
        private XRTableCell headerCell4;
        private XRTableCell headerCell5;
        private XRTableCell headerCell6;
        private XRTableCell headerCell7;
        private XRTableCell headerCell10;
        private XRTableCell headerCell11;
        private XRTable detailTable;
        private XRTableRow detailRow;
        private XRTableCell detailCell1;
        private QueryEventDesign queryEventDesign;
        private XRTableCell detailCell2;
        private XRTableCell detailCell3;
        private XRTableCell xrTableCellDuration;
        private XRTableCell xrTableCellDuration2;
        private XRTableCell xrTableCellDuration3;
        private XRTableCell xrTableCellDuration4;
        private XRTableCell detailCell10;
        private XRTableCell detailCell11;
        /// <summary>
        /// Has exactly one series, built in InitializeComponent; groupHeaderBand_BeforePrint
        /// addresses it as Series[0].
        /// </summary>
        private XRChart chartControl;
        private XRTableCell detailCell8;
        private XRTableCell detailCell9;
        private XRTableCell headerCell8;
        private XRTableCell headerCell9;

        public RasSessionUserStatisticsReport()
		{
			// Must come first, because it creates the chart series and attaches the handlers that
			// read the properties set below.
			InitializeComponent();
            ValueDataMemberTitle = Resources.SessionCount;
            ValueGroupField = string.Empty;
            
          
        }

        /// <summary>
        /// Runs the default constructor first, so these arguments overwrite its defaults. A null or
        /// empty valueGroupField turns off per-group chart filtering.
        /// </summary>
        public RasSessionUserStatisticsReport(string valueDataMember, string valueDataMemberTitle, string valueGroupField):this()
        {
            this.ValueDataMember = valueDataMember;
            this.ValueDataMemberTitle = valueDataMemberTitle;
            this.ValueGroupField = valueGroupField;
        }


        private void groupHeaderBand_BeforePrint(object o, PrintEventArgs t)
        {
            // With no group field the chart keeps its existing filters, so every row of the data
            // source is plotted.
            if (!string.IsNullOrEmpty(ValueGroupField))
            {
                // Reads the group field's value for the row being printed; it becomes the
                // right-hand operand of the equality filter below.
                string currentGroupValue = this.GetCurrentColumnString(ValueGroupField);
                // Filters are cleared first so each group header shows only its own group's rows,
                // not the union of all groups printed so far.
                this.chartControl.Series[0].DataFilters.Clear();
                // The filter is declared as a string comparison, so rows match only when their
                // field text equals the current group value.
                this.chartControl.Series[0].DataFilters.AddRange(new[] {
                    new DataFilter(string.Format("[{0}]", ValueGroupField) , "System.String" , DataFilterCondition.Equal , currentGroupValue ) 
                                });
            }

            // The value member is reset on every group header so the chart plots the column chosen
            // through the constructor.
            this.chartControl.Series[0].ValueDataMembers.Clear();
            this.chartControl.Series[0].ValueDataMembers.AddRange(new[] { ValueDataMember });
            ((XYDiagram)chartControl.Diagram).AxisY.Title.Text = ValueDataMemberTitle;
            ((XYDiagram)chartControl.Diagram).AxisX.Title.Text = Resources.UserName;
            // The axis titles and series name come from localized resources on every call,
            // replacing the designer texts.
            this.chartControl.Series[0].Name = Resources.User;
        }
        /// <summary>
        /// Each of the four duration handlers formats only its own cell, so a column's value never
        /// overwrites another column's.
        /// </summary>
        private void xrTableCellDuration_BeforePrint(object o, PrintEventArgs t)
        {
            FormatDurationCell(xrTableCellDuration);
        }

        /// <summary>
        /// Shared by the four duration cells. It treats the bound text as a number of days and
        /// rewrites it as hours:minutes:seconds, with hours not wrapped at 24.
        /// </summary>
        void FormatDurationCell(XRTableCell cell)
        {
            // An empty bound value prints "---" instead of a zero duration.
            if (string.IsNullOrEmpty(cell.Text))
            {
                cell.Text = "---";
                return;
            }

            TimeSpan time = TimeSpan.FromDays(Convert.ToDouble(cell.Text));
            // Each part gets a leading zero only when it is below 10, and the hours are truncated
            // TotalHours. So 0.25 prints "06:00:00", and 4.5 days prints "108:00:00".
            cell.Text = string.Format(@"{0}:{1}:{2}",
                                                ((int)time.TotalHours < 10 ? "0" : string.Empty) + Convert.ToString((int)time.TotalHours),
                                                (time.Minutes < 10 ? "0" : string.Empty) + time.Minutes.ToString(),
                                                (time.Seconds < 10 ? "0" : string.Empty) + time.Seconds.ToString()
                                                );
        }

        private void xrTableCellDuration2_BeforePrint(object o, PrintEventArgs t)
        {
            FormatDurationCell(xrTableCellDuration2);
        }

        private void xrTableCellDuration3_BeforePrint(object o, PrintEventArgs t)
        {
            FormatDurationCell(xrTableCellDuration3);
        }

        private void xrTableCellDuration4_BeforePrint(object o, PrintEventArgs t)
        {
            FormatDurationCell(xrTableCellDuration4);
        }

        /// <summary>
        /// Disposes the component container only on an explicit Dispose call, not during
        /// finalization, and then passes control to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the group-header handler and the four duration-cell handlers, puts the chart
        /// into GroupHeader1 and adds the header table's band to Bands. BeginInit and EndInit
        /// bracket the setup so that property changes settle together.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasSessionUserStatisticsReport));
            XYDiagram xyDiagram1 = new XYDiagram();
            Series series1 = new Series();
            SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new SideBySideBarSeriesLabel();
            this.headerBand = new GroupHeaderBand();
            this.headerTable = new XRTable();
            this.headerRow = new XRTableRow();
            this.headerCell1 = new XRTableCell();
            this.headerCell2 = new XRTableCell();
            this.headerCell3 = new XRTableCell();
            this.headerCell4 = new XRTableCell();
            this.headerCell5 = new XRTableCell();
            this.headerCell6 = new XRTableCell();
            this.headerCell7 = new XRTableCell();
            this.headerCell8 = new XRTableCell();
            this.headerCell9 = new XRTableCell();
            this.headerCell10 = new XRTableCell();
            this.headerCell11 = new XRTableCell();
            this.queryEventDesign = new QueryEventDesign();
            this.detailTable = new XRTable();
            this.detailRow = new XRTableRow();
            this.detailCell1 = new XRTableCell();
            this.detailCell2 = new XRTableCell();
            this.detailCell3 = new XRTableCell();
            this.xrTableCellDuration = new XRTableCell();
            this.xrTableCellDuration2 = new XRTableCell();
            this.xrTableCellDuration3 = new XRTableCell();
            this.xrTableCellDuration4 = new XRTableCell();
            this.detailCell8 = new XRTableCell();
            this.detailCell9 = new XRTableCell();
            this.detailCell10 = new XRTableCell();
            this.detailCell11 = new XRTableCell();
            this.chartControl = new XRChart();
            ((System.ComponentModel.ISupportInitialize)(this.headerTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.queryEventDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.GroupHeader1.Controls.AddRange(new XRControl[] { this.chartControl });
            this.GroupHeader1.Height = 376;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.BeforePrint += new PrintEventHandler(this.groupHeaderBand_BeforePrint);

            this.GroupFooter1.Height = 26;
            this.GroupFooter1.Level = 1;

            this.Detail.Controls.AddRange(new XRControl[] { this.detailTable });
            this.Detail.Height = 17;

            this.GroupHeader2.Level = 2;

            resources.ApplyResources(this.GroupLabel, NativeLoader.DecryptString(30802));
            resources.ApplyResources(this.titlePictureRight, NativeLoader.DecryptString(30826));
            resources.ApplyResources(this.titlePictureLeft, NativeLoader.DecryptString(30864));

            this.headerBand.Controls.AddRange(new XRControl[] { this.headerTable });
            this.headerBand.Height = 33;
            this.headerBand.Name = NativeLoader.DecryptString(30900);

            resources.ApplyResources(this.headerTable, NativeLoader.DecryptString(30936));
            this.headerTable.Name = NativeLoader.DecryptString(30956);
            this.headerTable.Rows.AddRange(new XRTableRow[] { this.headerRow });
            this.headerTable.StyleName = NativeLoader.DecryptString(30976);

            this.headerRow.Cells.AddRange(new XRTableCell[] {
                this.headerCell1,
                this.headerCell2,
                this.headerCell3,
                this.headerCell4,
                this.headerCell5,
                this.headerCell6,
                this.headerCell7,
                this.headerCell8,
                this.headerCell9,
                this.headerCell10,
                this.headerCell11});
            this.headerRow.Name = NativeLoader.DecryptString(31008);
            resources.ApplyResources(this.headerRow, NativeLoader.DecryptString(31034));

            this.headerCell1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            resources.ApplyResources(this.headerCell1, NativeLoader.DecryptString(31060));
            this.headerCell1.Name = NativeLoader.DecryptString(31088);
            this.headerCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell2, NativeLoader.DecryptString(31116));
            this.headerCell2.Name = NativeLoader.DecryptString(31144);
            this.headerCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell3.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell3, NativeLoader.DecryptString(31172));
            this.headerCell3.Name = NativeLoader.DecryptString(31200);
            this.headerCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell4, NativeLoader.DecryptString(31228));
            this.headerCell4.Name = NativeLoader.DecryptString(31256);
            this.headerCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell5.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell5, NativeLoader.DecryptString(31284));
            this.headerCell5.Name = NativeLoader.DecryptString(31312);
            this.headerCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell6.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell6, NativeLoader.DecryptString(31340));
            this.headerCell6.Name = NativeLoader.DecryptString(31368);
            this.headerCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell7.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell7, NativeLoader.DecryptString(31396));
            this.headerCell7.Name = NativeLoader.DecryptString(31424);
            this.headerCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell8.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell8, NativeLoader.DecryptString(31452));
            this.headerCell8.Name = NativeLoader.DecryptString(31482);
            this.headerCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell9.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell9, NativeLoader.DecryptString(31512));
            this.headerCell9.Name = NativeLoader.DecryptString(31542);
            this.headerCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell10, NativeLoader.DecryptString(31572));
            this.headerCell10.Name = NativeLoader.DecryptString(31600);
            this.headerCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.headerCell11.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.headerCell11, NativeLoader.DecryptString(31628));
            this.headerCell11.Name = NativeLoader.DecryptString(31656);
            this.headerCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.headerCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.queryEventDesign.ColumnField = null;
            this.queryEventDesign.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject(NativeLoader.DecryptString(31684))));
            this.queryEventDesign.Columns = 1;
            this.queryEventDesign.DataSetName = NativeLoader.DecryptString(31758);
            this.queryEventDesign.FieldStat = null;
            resources.ApplyResources(this.queryEventDesign, NativeLoader.DecryptString(31782));
            this.queryEventDesign.StatGroupField = null;
            this.queryEventDesign.StatsOnly = false;
            this.queryEventDesign.StatsType = default(ObtaTia.DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType);

            this.detailTable.EvenStyleName = NativeLoader.DecryptString(31820);
            resources.ApplyResources(this.detailTable, NativeLoader.DecryptString(31854));
            this.detailTable.Name = NativeLoader.DecryptString(31874);
            this.detailTable.OddStyleName = NativeLoader.DecryptString(31894);
            this.detailTable.Rows.AddRange(new XRTableRow[] { this.detailRow });

            this.detailRow.Cells.AddRange(new XRTableCell[] {
                this.detailCell1,
                this.detailCell2,
                this.detailCell3,
                this.xrTableCellDuration,
                this.xrTableCellDuration2,
                this.xrTableCellDuration3,
                this.xrTableCellDuration4,
                this.detailCell8,
                this.detailCell9,
                this.detailCell10,
                this.detailCell11});
            this.detailRow.Name = NativeLoader.DecryptString(31926);
            resources.ApplyResources(this.detailRow, NativeLoader.DecryptString(31952));

            this.detailCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell1.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(31978), null, NativeLoader.DecryptString(31990), "")});
            resources.ApplyResources(this.detailCell1, NativeLoader.DecryptString(32034));
            this.detailCell1.Name = NativeLoader.DecryptString(32064);
            this.detailCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.detailCell2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell2.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(32094), null, NativeLoader.DecryptString(32106), "")});
            resources.ApplyResources(this.detailCell2, NativeLoader.DecryptString(32154));
            this.detailCell2.Name = NativeLoader.DecryptString(32184);
            this.detailCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;

            this.detailCell3.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell3.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(32214), null, NativeLoader.DecryptString(32226), "")});
            resources.ApplyResources(this.detailCell3, NativeLoader.DecryptString(32272));
            this.detailCell3.Name = NativeLoader.DecryptString(32302);
            this.detailCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;

            this.xrTableCellDuration.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCellDuration.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(32332), null, NativeLoader.DecryptString(32344), "")});
            resources.ApplyResources(this.xrTableCellDuration, NativeLoader.DecryptString(32406));
            this.xrTableCellDuration.Name = NativeLoader.DecryptString(32456);
            this.xrTableCellDuration.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDuration.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellDuration.BeforePrint += new PrintEventHandler(this.xrTableCellDuration_BeforePrint);

            this.xrTableCellDuration2.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCellDuration2.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(32506), null, NativeLoader.DecryptString(32518), "")});
            resources.ApplyResources(this.xrTableCellDuration2, NativeLoader.DecryptString(32580));
            this.xrTableCellDuration2.Name = NativeLoader.DecryptString(32630);
            this.xrTableCellDuration2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDuration2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellDuration2.BeforePrint += new PrintEventHandler(this.xrTableCellDuration2_BeforePrint);

            this.xrTableCellDuration3.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCellDuration3.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(32680), null, NativeLoader.DecryptString(32692), "")});
            resources.ApplyResources(this.xrTableCellDuration3, NativeLoader.DecryptString(32748));
            this.xrTableCellDuration3.Name = NativeLoader.DecryptString(32792);
            this.xrTableCellDuration3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDuration3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellDuration3.BeforePrint += new PrintEventHandler(this.xrTableCellDuration3_BeforePrint);

            this.xrTableCellDuration4.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCellDuration4.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(32836), null, NativeLoader.DecryptString(32848), "")});
            resources.ApplyResources(this.xrTableCellDuration4, NativeLoader.DecryptString(32910));
            this.xrTableCellDuration4.Name = NativeLoader.DecryptString(32960);
            this.xrTableCellDuration4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCellDuration4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellDuration4.BeforePrint += new PrintEventHandler(this.xrTableCellDuration4_BeforePrint);

            this.detailCell8.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell8.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(33010), null, NativeLoader.DecryptString(33022), NativeLoader.DecryptString(33064))});
            resources.ApplyResources(this.detailCell8, NativeLoader.DecryptString(33086));
            this.detailCell8.Name = NativeLoader.DecryptString(33116);
            this.detailCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;

            this.detailCell9.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell9.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(33146), null, NativeLoader.DecryptString(33158), NativeLoader.DecryptString(33208))});
            resources.ApplyResources(this.detailCell9, NativeLoader.DecryptString(33230));
            this.detailCell9.Name = NativeLoader.DecryptString(33260);
            this.detailCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;

            this.detailCell10.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell10.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(33290), null, NativeLoader.DecryptString(33302), "")});
            resources.ApplyResources(this.detailCell10, NativeLoader.DecryptString(33346));
            this.detailCell10.Name = NativeLoader.DecryptString(33376);
            this.detailCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.detailCell11.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.detailCell11.DataBindings.AddRange(new XRBinding[] {
                new XRBinding(NativeLoader.DecryptString(33406), null, NativeLoader.DecryptString(33418), "")});
            resources.ApplyResources(this.detailCell11, NativeLoader.DecryptString(33464));
            this.detailCell11.Name = NativeLoader.DecryptString(33494);
            this.detailCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.detailCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;

            this.chartControl.AppearanceName = NativeLoader.DecryptString(33524);
            resources.ApplyResources(this.chartControl, NativeLoader.DecryptString(33548));
            this.chartControl.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xyDiagram1.AxisX.Title.Text = NativeLoader.DecryptString(33568);
            xyDiagram1.AxisX.Title.Visible = true;
            xyDiagram1.AxisX.Title.Font = new System.Drawing.Font(NativeLoader.DecryptString(33590), 10F);
            xyDiagram1.AxisX.Label.Angle = 45;
            xyDiagram1.AxisX.Label.Antialiasing = true;
            xyDiagram1.AxisX.Interlaced = true;
            xyDiagram1.AxisX.Range.SideMarginsEnabled = true;
            xyDiagram1.AxisY.Title.Text = NativeLoader.DecryptString(33606);
            xyDiagram1.AxisY.Title.Visible = true;
            xyDiagram1.AxisY.Title.Font = new System.Drawing.Font(NativeLoader.DecryptString(33618), 10F);
            xyDiagram1.AxisY.Label.Angle = 45;
            xyDiagram1.AxisY.Label.Antialiasing = true;
            xyDiagram1.AxisY.Range.SideMarginsEnabled = true;
            this.chartControl.Diagram = xyDiagram1;
            this.chartControl.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            this.chartControl.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            this.chartControl.Legend.EquallySpacedItems = false;
            this.chartControl.Legend.Direction = LegendDirection.LeftToRight;
            this.chartControl.Name = NativeLoader.DecryptString(33634);
            series1.Name = NativeLoader.DecryptString(33654);
            series1.ArgumentDataMember = NativeLoader.DecryptString(33666);
            series1.ValueDataMembersSerializable = NativeLoader.DecryptString(33710);
            sideBySideBarSeriesLabel1.Visible = false;
            series1.Label = sideBySideBarSeriesLabel1;
            this.chartControl.SeriesSerializable = new Series[] { series1 };

            this.Bands.AddRange(new Band[] { this.headerBand });
            this.DataSource = this.queryEventDesign;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;
            resources.ApplyResources(this, NativeLoader.DecryptString(33772));
            this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject(NativeLoader.DecryptString(33786))));
            this.ExportOptions.Html.CharacterSet = resources.GetString(NativeLoader.DecryptString(33912));
            this.ExportOptions.Html.Title = resources.GetString(NativeLoader.DecryptString(34040));
            this.ExportOptions.Mht.CharacterSet = resources.GetString(NativeLoader.DecryptString(34154));
            this.ExportOptions.Mht.Title = resources.GetString(NativeLoader.DecryptString(34280));
            this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString(NativeLoader.DecryptString(34392));
            this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString(NativeLoader.DecryptString(34548));
            this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString(NativeLoader.DecryptString(34694));
            this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString(NativeLoader.DecryptString(34844));
            this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString(NativeLoader.DecryptString(34992));
            this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject(NativeLoader.DecryptString(35136))));
            this.ExportOptions.Xls.SheetName = resources.GetString(NativeLoader.DecryptString(35264));
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;
            this.Version = NativeLoader.DecryptString(35384);

            ((System.ComponentModel.ISupportInitialize)(this.headerTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.queryEventDesign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

	}
}
