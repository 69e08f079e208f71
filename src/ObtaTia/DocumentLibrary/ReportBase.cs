using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentLibrary.DocumentForms;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Base of the program's reports: the report header prints the configuration's title and
    /// description, the page footer its footer descriptions.
    /// </summary>
    public class ReportBase : XtraReport
    {
        public string Description;
        public string Title;
        public string DescriptionReportFooter;
        public string PageFooterDescription;
        public BackgroundWorker WorkerThread;
        public DocumentForm ReportForm;
        public bool SimplifiedDesign;

        /// <summary>
        /// The report lists the rows of its data, every column, instead of its layout.
        /// </summary>
        public bool RawDataMode;

        /// <summary>
        /// The band that opens the report, with the title and the description.
        /// </summary>
        protected readonly ReportHeaderBand ReportHeader = new ReportHeaderBand();

        private XRColumnSortOrder m_GroupFieldSortOrder = XRColumnSortOrder.Ascending;
        private readonly XRLabel titleLabel = new XRLabel();
        private readonly XRLabel descriptionLabel = new XRLabel();
        private readonly XRLabel footerLabel = new XRLabel();
        private readonly XRLabel pageFooterLabel = new XRLabel();

        public ReportBase()
        {
            ReportHeader.Controls.AddRange(new XRControl[] { titleLabel, descriptionLabel });
            PageFooterBand pageFooter = new PageFooterBand();
            pageFooter.Controls.AddRange(new XRControl[] { footerLabel, pageFooterLabel });
            Bands.AddRange(new Band[] { ReportHeader, pageFooter });

            titleLabel.BeforePrint += delegate(object sender, PrintEventArgs e) { PrintText(titleLabel, Title, e); };
            descriptionLabel.BeforePrint += delegate(object sender, PrintEventArgs e) { PrintText(descriptionLabel, RtfHelper.GetPlainText(Description), e); };
            footerLabel.BeforePrint += delegate(object sender, PrintEventArgs e) { PrintText(footerLabel, RtfHelper.GetPlainText(DescriptionReportFooter), e); };
            pageFooterLabel.BeforePrint += delegate(object sender, PrintEventArgs e) { PrintText(pageFooterLabel, PageFooterDescription, e); };
            BeforePrint += delegate
            {
                if (RawDataMode)
                {
                    ShowRawData();
                }
            };
        }

        /// <summary>
        /// The data table the report prints, or null.
        /// </summary>
        protected DataTable Rows
        {
            get
            {
                DataSet data = DataSource as DataSet;
                if (data != null)
                {
                    return !string.IsNullOrEmpty(DataMember) && data.Tables.Contains(DataMember) ? data.Tables[DataMember]
                        : data.Tables.Count > 0 ? data.Tables[0] : null;
                }
                return DataSource as DataTable;
            }
        }

        /// <summary>
        /// Adds a column: its caption to the header band, the value of the data column in each row
        /// to the detail band.
        /// </summary>
        public static void AddColumn(PageHeaderBand header, DetailBand detail, string caption, string column)
        {
            XRLabel captionLabel = new XRLabel();
            captionLabel.Text = caption;
            header.Controls.Add(captionLabel);
            XRLabel valueLabel = new XRLabel();
            valueLabel.DataBindings.Add("Text", null, column);
            detail.Controls.Add(valueLabel);
        }

        /// <summary>
        /// Replaces the bands with a column for each column of the data.
        /// </summary>
        private void ShowRawData()
        {
            foreach (Band band in Bands)
            {
                Bands.Remove(band);
            }
            PageHeaderBand header = new PageHeaderBand();
            DetailBand detail = new DetailBand();
            DataTable rows = Rows;
            if (rows != null)
            {
                foreach (DataColumn column in rows.Columns)
                {
                    AddColumn(header, detail, column.ColumnName, column.ColumnName);
                }
            }
            Bands.AddRange(new Band[] { header, detail });
        }

        private static void PrintText(XRLabel label, string text, PrintEventArgs e)
        {
            label.Text = text;
            e.Cancel = string.IsNullOrEmpty(text);
        }

        /// <summary>
        /// The sort order of every group field of the report.
        /// </summary>
        public XRColumnSortOrder GroupFieldSortOrder
        {
            get { return m_GroupFieldSortOrder; }
            set
            {
                m_GroupFieldSortOrder = value;
                foreach (Band band in Bands)
                {
                    GroupHeaderBand header = band as GroupHeaderBand;
                    if (header != null)
                    {
                        foreach (GroupField groupField in header.GroupFields)
                        {
                            groupField.SortOrder = value;
                        }
                    }
                }
            }
        }
    }
}
