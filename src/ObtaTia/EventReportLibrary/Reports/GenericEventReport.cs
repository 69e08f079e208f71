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
        public GenericEventReport()
        {
            AddColumn(Resources.Time, "EventTime");
            AddColumn(Resources.EventTypes, "Type");
            AddColumn(Resources.Source, "Source");
            AddColumn(Resources.Category, "Category");
            AddColumn(Resources.EventID, "EventId");
            AddColumn(Resources.UserName, "UserName");
            AddColumn(Resources.Computer, "Computer");
            AddColumn(Resources.EventLogs, "LogName");
            DataMember = "Table";
            DataSource = new QueryEventDesign();
        }
    }
}
