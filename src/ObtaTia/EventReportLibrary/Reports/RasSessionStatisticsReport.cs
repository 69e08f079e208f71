/*
 * Prints a grouped report that charts, for each group, session time in hours and data received and
 * sent. The report and its main chart read the designer data set, while the constructor runs the
 * query into a separate table that feeds only a per-group chart subreport. Before each group
 * header prints, OnShowData takes the current group value, filters the main chart on it and calls
 * ShowAdditionalData. That method filters the queried table to the same value, fills a new
 * subreport for the group footer and records the first and last event times, which both chart
 * titles then show. Detail rows list each event time and a session length formatted as
 * hours:minutes:seconds, laid out across five columns.
 */
namespace ObtaTia.EventReportLibrary.Reports
{
    using ObtaTia.DocumentConfigurations;
    using ObtaTia.EventReportLibrary.DatabaseHelper;
    using ObtaTia.EventReportLibrary.Properties;
    using DevExpress.XtraCharts;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;
    using EventReports;
    using System;
    using System.Data;
    using System.Drawing;

    /// <summary>
    /// GroupHeader1, GroupFooter1, Detail, GroupHeader2, GroupLabel and the title pictures used in
    /// InitializeComponent are inherited from EventReportBase; this class only configures them.
    /// </summary>
    public class RasSessionStatisticsReport : EventReportBase
    {
        #region Private variables
        /// <summary>
        /// Filtered once per group in ShowAdditionalData; it stays null when only the default
        /// constructor runs.
        /// </summary>
        private DataTable _dataTable;
        private string _connectionString;
        private string _databaseProvider;
        /// <summary>
        /// Shared by OnShowData, which sets it, and ShowAdditionalData, which filters on it; empty
        /// means no grouping filter.
        /// </summary>
        private string _currentGroupValue;
        /// <summary>
        /// Together with _timeEnd, written by ShowAdditionalData and read afterwards by OnShowData
        /// for the main chart title.
        /// </summary>
        private string _timeStart;
        private string _timeEnd;
        private string _valueGroupField;
        /// <summary>
        /// 0 means hours, 1 days, 2 months and 3 sessions; it also indexes
        /// EventReportColumns.PeriodNames.
        /// </summary>
        private int _displayBy;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer data set bound to both the report and chartEventCount; OnShowData adds a
        /// derived column to its "Table".
        /// </summary>
        private QueryEventDesign _dataSource;

        private XRChart chartEventCount;
        private XRTable tblAllData;
        private XRTableRow trAllData;
        /// <summary>
        /// Bound to Table.LastEventLength; its text is rewritten by FormatDuration before it
        /// prints.
        /// </summary>
        private XRTableCell xrTableCell8;
        /// <summary>
        /// Bound to Table.LastEventtime; in hours mode the hours suffix is cut off before it
        /// prints.
        /// </summary>
        private XRTableCell xrTableCell9;
        /// <summary>
        /// Holds the five label tables; it repeats on every page and is kept with the first detail
        /// row.
        /// </summary>
        private GroupHeaderBand repReportGroupHeader;
        /// <summary>
        /// Only the design-time source of chartSubreport; ShowAdditionalData replaces it with a new
        /// subreport for each group.
        /// </summary>
        private RasSessionStatisticsSubReport rasSessionStatisticsSubReport1;
        /// <summary>
        /// Placed in GroupFooter1, so each group's data chart prints after that group's detail
        /// rows.
        /// </summary>
        internal XRSubreport chartSubreport;
        private XRTable tblInfoLeft;
        private XRTableRow trInfoLeft;
        /// <summary>
        /// Like xrTableCell3, 5, 7 and 11, this cell gets the period name from OnShowData for each
        /// group.
        /// </summary>
        private XRTableCell xrTableCell1;
        private XRTableCell xrTableCell2;
        private XRTable tblInfoCenter;
        private XRTableRow trInfoCenter;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTable tblInfoRight;
        private XRTableRow trInfoRight;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRTable tblResults;
        private XRTableRow trResults;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell10;        
        private XRTable tblTotals;
        private XRTableRow trTotals;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell12;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public RasSessionStatisticsReport()
        {
            InitializeComponent();
            // An empty group field makes OnShowData skip the chart filter and ShowAdditionalData
            // skip the row filter.
            _valueGroupField = string.Empty;
        }

        /// <summary>
        /// Constructor that sets the grouping and display mode and loads the report's data table.
        /// </summary>
        /// <param name="valueGroupField">The field the report is grouped on.</param>
        /// <param name="displayBy">The period the report is displayed by.</param>
        /// <param name="connectionString">The connection string of the database.</param>
        /// <param name="databaseProvider">The database to use for this report.</param>
        /// <param name="query">The query used for this report.</param>
        public RasSessionStatisticsReport(string valueGroupField, int displayBy, string connectionString, string databaseProvider, string query)
            : this()
        {
            // Grouping and display mode must be set before printing starts, because the group
            // header handler reads them for every group.
            ValueGroupField = valueGroupField;
            DisplayBy = displayBy;
            // Kept in fields, but in the code shown they are only read by the query below.
            _connectionString = connectionString;
            _databaseProvider = databaseProvider;
            // The query runs here, in the constructor, and its table feeds only the data and
            // traffic subreport; the main chart reads the designer data set.
            _dataTable = new QueryEventTable(_connectionString, _databaseProvider, query);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The name is placed inside square brackets in both the row filter and the chart data
        /// filter, so it must match a column name in both tables.
        /// </summary>
        public string ValueGroupField
        {
            get { return _valueGroupField; }
            set { _valueGroupField = value; }
        }

        /// <summary>
        /// Only 0 to 3 get chart scale settings in the switches; see the PeriodNames lookup in
        /// OnShowData for the range rule.
        /// </summary>
        public int DisplayBy
        {
            get { return _displayBy; }
            set { _displayBy = value; }
        }
        #endregion

        #region Chart methods
        /// <summary>
        /// Binds data to the report's chart subreport.
        /// </summary>
        private void ShowAdditionalData()
        {
            // The view leaves _dataTable itself unfiltered, so each group starts again from every
            // queried row.
            DataView tempDataView = new DataView(_dataTable);

            // Filter on the group field
            if (!string.IsNullOrEmpty(_currentGroupValue))
            {
                // Single quotes in the group value are doubled so that a value such as O'Neil
                // stays inside the string literal of the row filter expression.
                tempDataView.RowFilter = String.Format("[{0}] = '{1}'", ValueGroupField, _currentGroupValue.Replace("'", "''"));
            }

            // ToTable copies the filtered rows in view order, which gives each subreport its own
            // table rather than a shared view.
            DataTable groupTable = tempDataView.ToTable();

            // Get the period displayed on this particular chart,
            // we will use this for the chart caption (title)
            if (groupTable.Rows.Count > 0)
            {
                // Relies on the filtered rows already being in time order: the first and last rows
                // give the start and end shown in both chart titles.
                _timeStart = groupTable.Rows[0]["LastEventtime"].ToString();
                _timeEnd = groupTable.Rows[groupTable.Rows.Count - 1]["LastEventtime"].ToString();

                // A new subreport is built for every group so that each group footer charts only
                // its own filtered rows.
                RasSessionStatisticsSubReport subReport = new RasSessionStatisticsSubReport(DisplayBy);
                // The report and its chart are both bound, because the chart reads its own
                // DataSource and not the report's.
                subReport.DataSource = groupTable;
                subReport.chart.DataSource = groupTable;

                // Set the chart's title (caption) displayed at the top of the report
                subReport.chart.Titles[0].Text = string.Format("{2} {0} {3} {1}", _timeStart, _timeEnd, Resources.SentReceivedEvolution, Resources.to);

                // Date time display diferences based on the report configuration (hours, days, months or sessions)
                switch (DisplayBy)
                {
                    // Hours mode plots real dates, so both series use a date scale with short date
                    // labels.
                    case 0: // hours
                        subReport.chart.Series[0].ArgumentScaleType = ScaleType.DateTime;
                        subReport.chart.Series[0].PointOptions.ArgumentDateTimeOptions.Format = DateTimeFormat.ShortDate;
                        subReport.chart.Series[1].ArgumentScaleType = ScaleType.DateTime;
                        subReport.chart.Series[1].PointOptions.ArgumentDateTimeOptions.Format = DateTimeFormat.ShortDate;
                        // The same resource text is what OnTableRowEventsLastCreatedPrint later
                        // cuts from the detail cells.
                        subReport.xrLabel1.Text = Resources.DateFormatHours;
                        break;

                    case 1: // days				
                    case 2: // months
                        // Days and months arrive as plain numbers rather than dates, so a numeric
                        // scale with general formatting is used instead of a date scale.
                        subReport.chart.Series[0].ArgumentScaleType = ScaleType.Numerical;
                        subReport.chart.Series[0].PointOptions.ArgumentNumericOptions.Format = NumericFormat.General;
                        subReport.chart.Series[1].ArgumentScaleType = ScaleType.Numerical;
                        subReport.chart.Series[1].PointOptions.ArgumentNumericOptions.Format = NumericFormat.General;
                        break;

                    case 3: // sessions
                        // Sessions are plotted as separate categories, so they are evenly spaced
                        // and not scaled by value; precision 0 drops decimals from the labels.
                        subReport.chart.Series[0].ArgumentScaleType = ScaleType.Qualitative;
                        subReport.chart.Series[0].PointOptions.ArgumentNumericOptions.Format = NumericFormat.Number;
                        subReport.chart.Series[0].PointOptions.ArgumentNumericOptions.Precision = 0;
                        subReport.chart.Series[1].ArgumentScaleType = ScaleType.Qualitative;
                        subReport.chart.Series[1].PointOptions.ArgumentNumericOptions.Format = NumericFormat.Number;
                        subReport.chart.Series[1].PointOptions.ArgumentNumericOptions.Precision = 0;
                        subReport.xrLabel1.Text = Resources.DateFormatSessions;
                        break;
                }

                // Copies the period label chosen in the switch to the subreport's other two
                // labels. For days and months the switch sets no label text, so these keep
                // whatever text they already had.
                subReport.xrLabel16.Text = subReport.xrLabel17.Text = subReport.xrLabel1.Text;

                // Set the series' fields (the names of the fields from the data table which will be used to create 
                // the two charts. The current implementation is not flexible enough to add new fields
                // which will allow the creation of another chart (of another color).
                subReport.chart.Series[0].ArgumentDataMember = "LastEventtime"; 
                // Value members are cleared before adding so that rebuilding the subreport for
                // each group never leaves a series bound to two columns.
                subReport.chart.Series[0].ValueDataMembers.Clear();
                // Series 0 plots received bytes and series 1 sent bytes; the legend names set
                // below must keep the same order.
                subReport.chart.Series[0].ValueDataMembers.AddRange(new string[] { "EventBytesReceived" });
                // Series 1 gets the same argument column as series 0, so the two bar sets line up
                // on one axis.
                subReport.chart.Series[1].ArgumentDataMember = "LastEventtime";
                subReport.chart.Series[1].ValueDataMembers.Clear();
                subReport.chart.Series[1].ValueDataMembers.AddRange(new string[] { "EventBytesSent" });

                // Create the chart legend (Data_MB, Received and Sent)
                (subReport.chart.Diagram as XYDiagram).AxisY.Title.Text = Resources.Data_MB;
                // Series names become the legend entries, so they follow the received and sent
                // order set above.
                subReport.chart.Series[0].Name = Resources.Received;
                subReport.chart.Series[1].Name = Resources.Sent;

                // Replacing the ReportSource per group drops the previous group's subreport from
                // the footer.
                chartSubreport.ReportSource = subReport;
                chartSubreport.Visible = true;
            }
            else
            {
                // Hides the subreport when the group has no rows, so no empty chart is printed.
                chartSubreport.Visible = false;
            }
        }        
        #endregion

        #region Report events        
        /// <summary>
        /// Displays data after filters have been applied, this creates the charts on the report.
        /// </summary>
        private void OnShowData(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // With no group field, the chart filters are left unchanged, so the main chart plots
            // every row of the designer data set.
            if (!string.IsNullOrEmpty(ValueGroupField))
            {
                // The same value drives two filters: the main chart filter here and, through
                // _currentGroupValue, the subreport row filter.
                _currentGroupValue = GetCurrentColumnString(ValueGroupField);
                // Replaces the previous group's filter so the main chart shows only rows whose
                // group field equals the current value, compared as strings.
                chartEventCount.Series[0].DataFilters.Clear();
                // The filter compares values as strings, so a numeric group column must render
                // exactly as GetCurrentColumnString returns it.
                chartEventCount.Series[0].DataFilters.AddRange(new DataFilter[] { new DataFilter(string.Format("[{0}]", ValueGroupField), "System.String", DataFilterCondition.Equal, _currentGroupValue) });
            }
            else
            {
                // An empty value tells ShowAdditionalData to chart every queried row.
                _currentGroupValue = string.Empty;
            }

            // Must run before the chart title is set below, because it fills _timeStart and
            // _timeEnd for the current group; if the filtered table is empty they keep the values
            // from the previous group.
            ShowAdditionalData();

            // Adds the derived hours column to the chart's own data set on first use only; every
            // later group header reuses it, because adding a column that already exists would
            // throw.
            if (!((DataSet)this.chartEventCount.DataSource).Tables["Table"].Columns.Contains("EventtimeHour"))
            {
                ((DataSet)this.chartEventCount.DataSource).Tables["Table"].Columns.Add("EventtimeHour", System.Type.GetType("System.Double"));
            }

            foreach (DataRow row in ((DataSet)this.chartEventCount.DataSource).Tables["Table"].Rows)
            {
                row["EventtimeHour"] = Convert.ToDouble(row["EventLength"]) * 24.0;
            }            

            // This follows the subreport switch, except that hours mode labels its arguments with
            // long time instead of short date.
            switch (DisplayBy)
            {
                case 0: // hours
                    this.chartEventCount.Series[0].ArgumentScaleType = ScaleType.DateTime;
                    this.chartEventCount.Series[0].PointOptions.ArgumentDateTimeOptions.Format = DateTimeFormat.LongTime;
                    break;
                case 1:
                case 2:
                    this.chartEventCount.Series[0].ArgumentScaleType = ScaleType.Numerical;
                    this.chartEventCount.Series[0].PointOptions.ArgumentNumericOptions.Format = NumericFormat.General;
                    break;
                case 3:
                    this.chartEventCount.Series[0].ArgumentScaleType = ScaleType.Qualitative;
                    this.chartEventCount.Series[0].PointOptions.ArgumentNumericOptions.Format = NumericFormat.Number;
                    this.chartEventCount.Series[0].PointOptions.ArgumentNumericOptions.Precision = 0;
                    break;
            }
            // DisplayBy indexes PeriodNames directly, so it must stay within that array's range;
            // the switches above only handle 0 to 3, and any other value leaves the chart scale
            // settings unchanged.
            this.xrTableCell1.Text = this.xrTableCell11.Text = this.xrTableCell7.Text = this.xrTableCell5.Text = this.xrTableCell3.Text = EventReportColumns.PeriodNames[DisplayBy];
            // Arguments are event times and values are the derived hours, so each bar is one
            // session's duration.
            this.chartEventCount.Series[0].ArgumentDataMember = "LastEventtime";
            this.chartEventCount.Series[0].ValueDataMembers.Clear();
            this.chartEventCount.Series[0].ValueDataMembers.AddRange(new string[] { "EventtimeHour" });
            // _timeStart and _timeEnd come from the subreport's filtered table, not from the rows
            // this chart plots.
            this.chartEventCount.Titles[0].Text = string.Format("{2} {0} {3} {1}", _timeStart, _timeEnd, Resources.SessionsEvolution, Resources.to);
            (this.chartEventCount.Diagram as XYDiagram).AxisY.Title.Text = Resources.Time_Hours;
            // The Y axis title and series name are set again on every group, which replaces the
            // designer's "Events" name.
            this.chartEventCount.Series[0].Name = Resources.Time;
        }           

        /// <summary>
        /// Formats a duration given in days as hours:minutes:seconds
        /// </summary>
        private void FormatDuration(XRTableCell cell)
        {
            // Cell text is the bound length in days. For example, 0.25 days gives "06:00:00" and
            // 1.5 days gives "36:00:00".
            if (string.IsNullOrEmpty(cell.Text))
            {
                // An empty length prints as zero time instead of being converted, because
                // converting an empty string would throw.
                cell.Text = "0:0:0";
            }
            else
            {
                TimeSpan ts = TimeSpan.FromDays(Convert.ToDouble(cell.Text));
                // Hours are taken from TotalHours, not Hours, so sessions longer than a day keep
                // counting instead of wrapping: 1.5 days gives "36:00:00". Each part is zero
                // padded to two digits.
                cell.Text = string.Format("{0}:{1}:{2}", ((int)ts.TotalHours < 10 ? "0" : string.Empty) + Convert.ToString((int)ts.TotalHours), (ts.Minutes < 10 ? "0" : string.Empty) + ts.Minutes.ToString(), (ts.Seconds < 10 ? "0" : string.Empty) + ts.Seconds.ToString());
            }
        }

        /// <summary>
        /// Formats the session length cell before it is printed
        /// </summary>
        private void OnTableRowEventTimePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The bound text is overwritten in place before the cell prints, so the cell shows the
            // formatted time and not the raw number of days.
            FormatDuration(xrTableCell8);
        }

        /// <summary>
        /// Removes the hour format from the last event time cell when displaying by hours
        /// </summary>
        private void OnTableRowEventsLastCreatedPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // Other display modes print the event time exactly as bound.
            if (DisplayBy == 0)
            {
                // Cuts the text from the first occurrence of the hours format suffix to the end.
                // If the suffix is absent, IndexOf returns -1 and Remove throws, so in hours mode
                // every value must contain it.
                this.xrTableCell9.Text = this.xrTableCell9.Text.Remove(this.xrTableCell9.Text.IndexOf(Resources.DateFormatHours));
            }
        }        
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be diposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose; the base class then
            // releases the report itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Inilitalize components

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasSessionStatisticsReport));
            XYDiagram diagram = new XYDiagram();
            Series series = new DevExpress.XtraCharts.Series();
            SideBySideBarSeriesLabel sideBySideBarSeriesLabel = new SideBySideBarSeriesLabel();
            ChartTitle title = new ChartTitle();
            this._dataSource = new QueryEventDesign();
            this.chartEventCount = new XRChart();
            this.tblAllData = new XRTable();
            this.trAllData = new XRTableRow();
            this.xrTableCell8 = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.repReportGroupHeader = new GroupHeaderBand();
            this.tblInfoRight = new XRTable();
            this.trInfoRight = new XRTableRow();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell6 = new XRTableCell();
            this.tblInfoCenter = new XRTable();
            this.trInfoCenter = new XRTableRow();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.tblResults = new XRTable();
            this.trResults = new XRTableRow();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableCell10 = new XRTableCell();
            this.tblTotals = new XRTable();
            this.trTotals = new XRTableRow();
            this.xrTableCell11 = new XRTableCell();
            this.xrTableCell12 = new XRTableCell();
            this.tblInfoLeft = new XRTable();
            this.trInfoLeft = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrTableCell2 = new XRTableCell();
            this.chartSubreport = new XRSubreport();
            this.rasSessionStatisticsSubReport1 = new RasSessionStatisticsSubReport();
            ((System.ComponentModel.ISupportInitialize)(this._dataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartEventCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(diagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAllData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInfoRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInfoCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInfoLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rasSessionStatisticsSubReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.chartEventCount});
            resources.ApplyResources(this.GroupHeader1, "GroupHeader1");
            this.GroupHeader1.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("EventtimeHour", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.Height = 407;
            this.GroupHeader1.Level = 1;
            this.GroupHeader1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.OnShowData);
            // 
            // GroupFooter1
            // 
            this.GroupFooter1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.chartSubreport});
            this.GroupFooter1.Height = 109;
            this.GroupFooter1.Level = 1;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblAllData});
            this.Detail.Height = 17;
            this.Detail.MultiColumn.ColumnCount = 5;
            this.Detail.MultiColumn.ColumnSpacing = 12F;
            this.Detail.MultiColumn.ColumnWidth = 183F;
            this.Detail.MultiColumn.Direction = DevExpress.XtraReports.UI.ColumnDirection.AcrossThenDown;
            this.Detail.MultiColumn.Mode = DevExpress.XtraReports.UI.MultiColumnMode.UseColumnWidth;
            this.Detail.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("Peername1", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("Peername2", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending),
            new DevExpress.XtraReports.UI.GroupField("Eventtime", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.GroupFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] {
            new DevExpress.XtraReports.UI.GroupField("LastEventtime", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.Level = 2;            
            // 
            // GroupLabel
            // 
            resources.ApplyResources(this.GroupLabel, "GroupLabel");
            // 
            // titlePictureRight
            // 
            resources.ApplyResources(this.titlePictureRight, "titlePictureRight");
            // 
            // titlePictureLeft
            // 
            resources.ApplyResources(this.titlePictureLeft, "titlePictureLeft");
            // 
            // _dataSource
            // 
            this._dataSource.ColumnField = null;
            this._dataSource.ColumnGroupFields = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("_dataSource.ColumnGroupFields")));
            this._dataSource.Columns = 1;
            this._dataSource.DataSetName = "QueryEventDesign";
            this._dataSource.FieldStat = null;
            resources.ApplyResources(this._dataSource, "_dataSource");
            this._dataSource.StatGroupField = null;
            this._dataSource.StatsOnly = false;
            this._dataSource.StatsType = DocumentLibrary.DatabaseHelper.QueryDataSetBase.StatisticsType.None;
            // 
            // chartEventCount
            // 
            this.chartEventCount.AppearanceName = "Bubble Random Colors";
            resources.ApplyResources(this.chartEventCount, "chartEventCount");
            this.chartEventCount.Borders = DevExpress.XtraPrinting.BorderSide.None;
            diagram.AxisX.GridSpacingAuto = false;
            diagram.AxisX.Interlaced = true;
            diagram.AxisX.Label.Angle = 45;
            diagram.AxisX.Label.Antialiasing = true;
            diagram.AxisX.Range.SideMarginsEnabled = true;
            diagram.AxisX.NumericOptions.Precision = 0;
            diagram.AxisY.Title.Font = new System.Drawing.Font("Arial", 8F);
            diagram.AxisY.Title.Visible = true;
            diagram.AxisY.Label.Angle = 45;
            diagram.AxisY.Label.Antialiasing = true;
            diagram.AxisY.Range.SideMarginsEnabled = true;
            this.chartEventCount.Diagram = diagram;

            // 
            // chartEventCount.Legend
            // 
            this.chartEventCount.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Center;
            this.chartEventCount.Legend.AlignmentVertical = LegendAlignmentVertical.BottomOutside;
            this.chartEventCount.Legend.EquallySpacedItems = false;
            this.chartEventCount.Legend.Direction = LegendDirection.LeftToRight;
            this.chartEventCount.Name = "chartEventCount";
            this.chartEventCount.DataSource = this._dataSource;

            // 
            // chartEventCount.Series
            // 
            series.Name = "Events";
            sideBySideBarSeriesLabel.Visible = false;
            series.Label = sideBySideBarSeriesLabel;
            this.chartEventCount.SeriesSerializable = new DevExpress.XtraCharts.Series[] { series };
            // 
            // chartEventCount.Titles
            // 
            resources.ApplyResources(title, "title");
            title.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.chartEventCount.Titles.AddRange(new ChartTitle[] {
            title});

            // 
            // tblAllData
            // 
            this.tblAllData.EvenStyleName = "EvenStyle";
            resources.ApplyResources(this.tblAllData, "tblAllData");
            this.tblAllData.Name = "tblAllData";
            this.tblAllData.OddStyleName = "OddStyle";
            this.tblAllData.Rows.AddRange(new XRTableRow[] {
            this.trAllData});

            // 
            // trAllData
            // 
            this.trAllData.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell9,
            this.xrTableCell8});
            this.trAllData.Name = "trAllData";
            resources.ApplyResources(this.trAllData, "trAllData");

            // 
            // xrTableCell8
            // 
            this.xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Table.LastEventLength", "")});
            resources.ApplyResources(this.xrTableCell8, "xrTableCell8");
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell8.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.OnTableRowEventTimePrint);
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrTableCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "Table.LastEventtime", "")});
            resources.ApplyResources(this.xrTableCell9, "xrTableCell9");
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell9.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.OnTableRowEventsLastCreatedPrint);
            // 
            // repReportGroupHeader
            // 
            this.repReportGroupHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.tblInfoCenter,
            this.tblInfoRight,
            this.tblResults,
            this.tblTotals,
            this.tblInfoLeft});
            this.repReportGroupHeader.GroupUnion = DevExpress.XtraReports.UI.GroupUnion.WithFirstDetail;
            this.repReportGroupHeader.Height = 25;
            this.repReportGroupHeader.KeepTogether = true;
            this.repReportGroupHeader.Name = "repReportGroupHeader";
            this.repReportGroupHeader.RepeatEveryPage = true;            
            // 
            // tblInfoRight
            // 
            resources.ApplyResources(this.tblInfoRight, "tblInfoRight");
            this.tblInfoRight.Name = "tblInfoRight";
            this.tblInfoRight.Rows.AddRange(new XRTableRow[] {
            this.trInfoRight});
            // 
            // trInfoRight
            // 
            this.trInfoRight.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCell6});
            this.trInfoRight.Name = "trInfoRight";
            resources.ApplyResources(this.trInfoRight, "trInfoRight");
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell5, "xrTableCell5");
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell5.StyleName = "Labels";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell6, "xrTableCell6");
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell6.StyleName = "Labels";
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // tblInfoCenter
            // 
            resources.ApplyResources(this.tblInfoCenter, "tblInfoCenter");
            this.tblInfoCenter.Name = "tblInfoCenter";
            this.tblInfoCenter.Rows.AddRange(new XRTableRow[] {
            this.trInfoCenter});
            // 
            // trInfoCenter
            // 
            this.trInfoCenter.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell3,
            this.xrTableCell4});
            this.trInfoCenter.Name = "trInfoCenter";
            resources.ApplyResources(this.trInfoCenter, "trInfoCenter");
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell3, "xrTableCell3");
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell3.StyleName = "Labels";
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell4, "xrTableCell4");
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell4.StyleName = "Labels";
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // tblResults
            // 
            resources.ApplyResources(this.tblResults, "tblResults");
            this.tblResults.Name = "tblResults";
            this.tblResults.Rows.AddRange(new XRTableRow[] {
            this.trResults});
            // 
            // trResults
            // 
            this.trResults.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell7,
            this.xrTableCell10});
            this.trResults.Name = "trResults";
            resources.ApplyResources(this.trResults, "trResults");
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell7, "xrTableCell7");
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell7.StyleName = "Labels";
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell10, "xrTableCell10");
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell10.StyleName = "Labels";
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // tblTotals
            // 
            resources.ApplyResources(this.tblTotals, "tblTotals");
            this.tblTotals.Name = "tblTotals";
            this.tblTotals.Rows.AddRange(new XRTableRow[] {
            this.trTotals});
            // 
            // trTotals
            // 
            this.trTotals.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell11,
            this.xrTableCell12});
            this.trTotals.Name = "trTotals";
            resources.ApplyResources(this.trTotals, "trTotals");
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell11, "xrTableCell11");
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell11.StyleName = "Labels";
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell12, "xrTableCell12");
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell12.StyleName = "Labels";
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // tblInfoLeft
            // 
            resources.ApplyResources(this.tblInfoLeft, "tblInfoLeft");
            this.tblInfoLeft.Name = "tblInfoLeft";
            this.tblInfoLeft.Rows.AddRange(new XRTableRow[] {
            this.trInfoLeft});
            // 
            // trInfoLeft
            // 
            this.trInfoLeft.Cells.AddRange(new XRTableCell[] {
            this.xrTableCell1,
            this.xrTableCell2});
            this.trInfoLeft.Name = "trInfoLeft";
            resources.ApplyResources(this.trInfoLeft, "trInfoLeft");
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell1, "xrTableCell1");
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell1.StyleName = "Labels";
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
            resources.ApplyResources(this.xrTableCell2, "xrTableCell2");
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrTableCell2.StyleName = "Labels";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // chartSubreport
            // 
            resources.ApplyResources(this.chartSubreport, "subDataUsage1");
            this.chartSubreport.Name = "subDataUsage1";
            this.chartSubreport.ReportSource = this.rasSessionStatisticsSubReport1;           
            // 
            // RasSessionStatisticsReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.repReportGroupHeader});
            this.DataSource = this._dataSource;
            this.DefaultPrinterSettingsUsing.UsePaperKind = true;            
            resources.ApplyResources(this, "$this");
            this.ExportOptions.Csv.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("RasSessionStatisticsReport.ExportOptions.Csv.EncodingType")));
            this.ExportOptions.Html.CharacterSet = resources.GetString("RasSessionStatisticsReport.ExportOptions.Html.CharacterSet");
            this.ExportOptions.Html.Title = resources.GetString("RasSessionStatisticsReport.ExportOptions.Html.Title");
            this.ExportOptions.Mht.CharacterSet = resources.GetString("RasSessionStatisticsReport.ExportOptions.Mht.CharacterSet");
            this.ExportOptions.Mht.Title = resources.GetString("RasSessionStatisticsReport.ExportOptions.Mht.Title");
            this.ExportOptions.Pdf.DocumentOptions.Application = resources.GetString("RasSessionStatisticsReport.ExportOptions.Pdf.DocumentOptions.Application");
            this.ExportOptions.Pdf.DocumentOptions.Author = resources.GetString("RasSessionStatisticsReport.ExportOptions.Pdf.DocumentOptions.Author");
            this.ExportOptions.Pdf.DocumentOptions.Keywords = resources.GetString("RasSessionStatisticsReport.ExportOptions.Pdf.DocumentOptions.Keywords");
            this.ExportOptions.Pdf.DocumentOptions.Subject = resources.GetString("RasSessionStatisticsReport.ExportOptions.Pdf.DocumentOptions.Subject");
            this.ExportOptions.Pdf.DocumentOptions.Title = resources.GetString("RasSessionStatisticsReport.ExportOptions.Pdf.DocumentOptions.Title");
            this.ExportOptions.Text.EncodingType = ((DevExpress.XtraPrinting.EncodingType)(resources.GetObject("RasSessionStatisticsReport.ExportOptions.Text.EncodingType")));
            this.ExportOptions.Xls.SheetName = resources.GetString("RasSessionStatisticsReport.ExportOptions.Xls.SheetName");
            this.Landscape = true;
            this.PageHeight = 827;
            this.PageWidth = 1169;           
            this.Version = "9.1";
            ((System.ComponentModel.ISupportInitialize)(this._dataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(diagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartEventCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblAllData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInfoRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInfoCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblInfoLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rasSessionStatisticsSubReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
