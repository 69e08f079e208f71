namespace ObtaTia.EventReportLibrary.Reports
{
    using DevExpress.XtraCharts;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// The traffic chart that the session statistics report prints under each group: a header
    /// with the period labels and the chart, whose data, series, titles and labels the report
    /// sets.
    /// </summary>
    public class RasSessionStatisticsSubReport : XtraReport
    {
        private ReportHeaderBand reportHeader;
        internal XRLabel xrLabel1;
        internal XRLabel xrLabel16;
        internal XRLabel xrLabel17;
        internal XRChart chart;

        public RasSessionStatisticsSubReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The report sets the period's scale and labels on the chart after making it.
        /// </summary>
        public RasSessionStatisticsSubReport(int displayBy)
            : this()
        {
        }

        private void InitializeComponent()
        {
            this.reportHeader = new ReportHeaderBand();
            this.xrLabel1 = new XRLabel();
            this.xrLabel16 = new XRLabel();
            this.xrLabel17 = new XRLabel();
            this.chart = new XRChart();
            // 
            // chart
            // 
            this.chart.Diagram = new XYDiagram();
            this.chart.SeriesSerializable = new Series[] { new Series(), new Series() };
            this.chart.Titles.AddRange(new ChartTitle[] { new ChartTitle() });
            this.chart.Name = "chart";
            // 
            // reportHeader
            // 
            this.reportHeader.Controls.AddRange(new XRControl[] { this.xrLabel1, this.xrLabel16, this.xrLabel17, this.chart });
            this.reportHeader.Name = "reportHeader";
            // 
            // RasSessionStatisticsSubReport
            // 
            this.Bands.AddRange(new Band[] { this.reportHeader });
            this.Landscape = true;
        }
    }
}
