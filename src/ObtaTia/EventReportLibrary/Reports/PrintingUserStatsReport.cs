using ObtaTia.DocumentConfigurations;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;

namespace ObtaTia.EventReportLibrary.Reports
{
    /// <summary>
    /// The printing statistics of each user: a line per user with the first and last print, the
    /// pages, the size in MB and the documents, as PrintingUserStatsConfig's query selects them.
    /// </summary>
    public class PrintingUserStatsReport : EventReportBase
    {
        public PrintingUserStatsReport()
        {
            AddColumn(Resources.UserName, "UserName");
            AddColumn(Resources.StartDate, "MinDate");
            AddColumn(Resources.StopDate, "MaxDate");
            AddColumn(Resources.PagesNumber, "NbPages");
            AddColumn(Resources.TotalSize, "Taille", "{0:0.00}");
            AddColumn(Resources.DocumentsNumber, "NbDoc");
            DataMember = "Table";
            DataSource = new QueryEventDesign();
        }
    }
}
