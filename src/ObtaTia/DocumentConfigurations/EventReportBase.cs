using System;
using System.Data;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentLibrary;

namespace ObtaTia.DocumentConfigurations
{
    /// <summary>
    /// Base of the event reports: a group header that prints the value of the group field, the
    /// detail band, a second group header and a group footer for the reports that use them, and in
    /// the report header the period the rows cover, from the earliest value of MinTimeField to the
    /// latest of MaxTimeField.
    /// </summary>
    public class EventReportBase : ReportBase
    {
        protected readonly DetailBand Detail = new DetailBand();
        protected readonly GroupHeaderBand GroupHeader1 = new GroupHeaderBand();
        protected readonly GroupHeaderBand GroupHeader2 = new GroupHeaderBand();
        protected readonly GroupFooterBand GroupFooter1 = new GroupFooterBand();
        protected readonly XRLabel GroupLabel = new XRLabel();
        protected readonly XRPictureBox titlePictureLeft = new XRPictureBox();
        protected readonly XRPictureBox titlePictureRight = new XRPictureBox();

        private readonly XRLabel periodLabel = new XRLabel();
        private string m_GroupField = string.Empty;
        private XRTableRow captionRow;
        private XRTableRow cellRow;

        /// <summary>
        /// The data columns that hold the first and the last time of each row.
        /// </summary>
        public string MinTimeField;
        public string MaxTimeField;

        public EventReportBase()
        {
            GroupHeader1.Level = 1;
            GroupHeader1.Controls.Add(GroupLabel);
            ReportHeader.Controls.AddRange(new XRControl[] { titlePictureLeft, periodLabel, titlePictureRight });
            Bands.AddRange(new Band[] { GroupHeader1, GroupHeader2, Detail, GroupFooter1 });
            GroupLabel.BeforePrint += new PrintEventHandler(GroupLabel_BeforePrint);
            periodLabel.BeforePrint += new PrintEventHandler(periodLabel_BeforePrint);
        }

        /// <summary>
        /// The column the rows are grouped by; empty for no grouping.
        /// </summary>
        public string GroupField
        {
            get { return m_GroupField; }
            set
            {
                m_GroupField = value ?? string.Empty;
                GroupHeader1.GroupFields.Clear();
                if (m_GroupField.Length > 0)
                {
                    GroupHeader1.GroupFields.Add(new GroupField(m_GroupField, GroupFieldSortOrder));
                }
            }
        }

        /// <summary>
        /// Adds a column to the report's table of rows: its caption in the group header, the
        /// value of the field in each row of the detail band.
        /// </summary>
        protected void AddColumn(string caption, string field, string format = "")
        {
            if (captionRow == null)
            {
                XRTable captions = new XRTable();
                captionRow = new XRTableRow();
                captions.Rows.Add(captionRow);
                GroupHeader1.Controls.Add(captions);
                XRTable cells = new XRTable();
                cellRow = new XRTableRow();
                cells.Rows.Add(cellRow);
                Detail.Controls.Add(cells);
            }
            XRTableCell captionCell = new XRTableCell();
            captionCell.Text = caption;
            captionRow.Cells.Add(captionCell);
            XRTableCell cell = new XRTableCell();
            cell.DataBindings.Add("Text", null, "Table." + field, format);
            cellRow.Cells.Add(cell);
        }

        /// <summary>
        /// The value of a column in the row being printed, as text.
        /// </summary>
        protected string GetCurrentColumnString(string columnName)
        {
            return Convert.ToString(GetCurrentColumnValue(columnName));
        }

        private void GroupLabel_BeforePrint(object sender, PrintEventArgs e)
        {
            GroupLabel.Text = m_GroupField.Length > 0 ? GetCurrentColumnString(m_GroupField) : string.Empty;
            e.Cancel = GroupLabel.Text.Length == 0;
        }

        private void periodLabel_BeforePrint(object sender, PrintEventArgs e)
        {
            DataTable rows = Rows;
            object first = rows == null ? null : Extreme(rows, MinTimeField, true);
            object last = rows == null ? null : Extreme(rows, MaxTimeField, false);
            periodLabel.Text = first == null || last == null ? string.Empty : string.Format("{0} - {1}", first, last);
            e.Cancel = periodLabel.Text.Length == 0;
        }

        private static object Extreme(DataTable rows, string column, bool smallest)
        {
            if (string.IsNullOrEmpty(column) || !rows.Columns.Contains(column))
            {
                return null;
            }
            object result = null;
            foreach (DataRow row in rows.Rows)
            {
                IComparable value = row[column] as IComparable;
                if (value != null && (result == null || (value.CompareTo(result) < 0) == smallest))
                {
                    result = value;
                }
            }
            return result;
        }
    }
}
