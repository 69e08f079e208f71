using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;

namespace ObtaTia.EventReportLibrary.Reports
{
    /// <summary>
    /// The generic event report: a line for each event, with the columns the generic event query
    /// selects.
    /// </summary>
    public class GenericEventReport : EventReportBase
    {
        private readonly QueryEventDesign queryEvent = new QueryEventDesign();

        /// <summary>
        /// The columns of a line, with their captions.
        /// </summary>
        protected static readonly string[][] EventColumns =
        {
            new[] { "EventTime", Resources.Time },
            new[] { "Type", Resources.EventTypes },
            new[] { "Source", Resources.Source },
            new[] { "Category", Resources.Category },
            new[] { "EventId", Resources.EventID },
            new[] { "UserName", Resources.UserName },
            new[] { "Computer", Resources.Computer },
            new[] { "LogName", Resources.EventLogs }
        };

        public GenericEventReport()
        {
            XRTableRow captions = new XRTableRow();
            XRTableRow cells = new XRTableRow();
            foreach (string[] column in EventColumns)
            {
                XRTableCell caption = new XRTableCell();
                caption.Text = column[1];
                captions.Cells.Add(caption);
                XRTableCell cell = new XRTableCell();
                cell.DataBindings.Add("Text", null, "Table." + column[0]);
                cells.Cells.Add(cell);
            }
            XRTable captionTable = new XRTable();
            captionTable.Rows.Add(captions);
            XRTable eventTable = new XRTable();
            eventTable.Rows.Add(cells);
            GroupHeader1.Controls.Add(captionTable);
            Detail.Controls.Add(eventTable);
            DataMember = "Table";
            DataSource = queryEvent;
        }
    }
}
