/*
 * Configures a report of print events (EventID 10, source 'Print'), totalled per user (Param3):
 * first and last event time, pages, size divided by 1024 twice, and document count. Load must run
 * before Query, Description or GetDocument, since the first two call methods on the filter fields
 * it sets. Query fills QueryFormat with the page and size casts and the HAVING text. It passes
 * that string, with the WHERE filters, to GenerateSimpleQuery and sets the order to largest total
 * size first.
 */
using System;
using System.Xml;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentLibrary.IO_Events;
using ObtaTia.EventReportLibrary.Reports;
using ObtaTia.EventReportLibrary.ConfigurationSections;
using Localization;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    [LocalizedDisplay("PrintingUserStatsConfig_Title", EventReportsFolders.PrintReports, 1)]
    public class PrintingUserStatsConfig : EventLogReportConfiguration
    {
        #region Fields
        TypeBoolString m_UserName;
        TypeBoolString m_PrinterName;
        TypeBoolString m_ServerName;

        TypeBoolOp<Int32> m_Size;
        TypeBoolOp<Int32> m_Pages;
        TypeBoolOp<Int32> m_Documents;

        string[] m_GroupFields = new string[4];

        /// <summary>
        /// Here {0} and {1} take the page and size casts and {2} the HAVING text, while the doubled
        /// braces come out as {0} to {5} in the string passed to GenerateSimpleQuery; rows group by
        /// Param3, returned as UserName.
        /// </summary>
        const string QueryFormat = @"
SELECT {{0}} MIN(EventTime) as MinDate, MAX(EventTime) as MaxDate, Param3 as UserName, 
       SUM({0}) as NbPages,
       SUM({1}/1024.0/1024.0) as Taille, COUNT(Param2) as NbDoc
FROM ET_Events
WHERE EventID = 10
AND Source = 'Print'
{{2}}
{{3}}
{{4}}
GROUP BY {{0}} Param3 
{2}
{{5}}
";

        readonly string m_ConfigName = Properties.Resources.Configuration;


        #endregion

        public override DatabaseReportConfiguration.SortGroupField[] GroupFields
        {
            // The user is not listed, as each row already stands for one user (Param3).
            get { return new SortGroupField[] {new SortGroupField(Properties.Resources.PrinterName, "Param19", true), new SortGroupField(Properties.Resources.ServerName, "Param20", true)}; }
        }
        
        /// <summary>
        /// Start and stop dates sort on a_StartDate and a_StopDate, while pages, size and count
        /// reuse the aggregate expressions that QueryFormat selects.
        /// </summary>
        public override DatabaseReportConfiguration.SortGroupField[] SortFields
        {
            get { return new SortGroupField[] {
                                                  new SortGroupField(Properties.Resources.StartDate, "a_StartDate"),
                                                  new SortGroupField(Properties.Resources.StopDate, "a_StopDate"),
                                                  new SortGroupField(Properties.Resources.PagesNumber, string.Format("SUM({0})", GetSqlCast("Param10", "int"))),
                                                  new SortGroupField(Properties.Resources.TotalSize, string.Format("SUM({0})", GetSqlCast("Param9", "int"))),
                                                  new SortGroupField(Properties.Resources.DocumentsNumber, "COUNT(Param2)")
                                              };
            }
        }

        #region Configuration
        #region Fields

        #endregion

        protected override void AddPages()
        {
            // The Search page is registered before the base class adds its own pages.
            AddPage(Properties.Resources.Search, m_ConfigName, typeof(PrintingUserStatsSection));

 	        base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);

            // Filters come from the Global section, under keys named after the fields they fill.
            XmlSection section = GetSection("Global");

            m_UserName = section.ReadStringBoolEx("UserName");
            m_PrinterName = section.ReadStringBoolEx("PrinterName");
            m_ServerName = section.ReadStringBoolEx("ComputerName");

            m_Size = section.ReadIntBoolOp("Size", 5);
            m_Pages = section.ReadIntBoolOp("Pages", 1);
            m_Documents = section.ReadIntBoolOp("Documents", 10);
        }
        #endregion

        public override object GetDocument()
        {
            // No group field is passed here; MinTimeField and MaxTimeField name the MinDate and
            // MaxDate aliases of QueryFormat.
            PrintingUserStatsReport report = new PrintingUserStatsReport();
            report.MinTimeField = "MinDate";
            report.MaxTimeField = "MaxDate";
            PrepareEventReport(report);
            return report;            
        }

        #region Construct query
        public override string Query
        {
            get
            {
                string eventCondition = string.Empty;
                string pagesCondition = string.Empty;
                string sql;

                // Assigning rather than appending changes nothing here, because eventCondition
                // starts empty; the user, printer and server filters all end up in the WHERE part.
                eventCondition = m_UserName.AddCondition("Param3");
                eventCondition += m_PrinterName.AddCondition("Param19");
                eventCondition += m_ServerName.AddCondition("Param20");

                // HAVING is used while pagesCondition is still empty, AND once an earlier limit
                // has added text, so the size, pages and count limits join into one HAVING clause.
                pagesCondition = m_Size.AddFieldCondition(string.Format(" {0} SUM({1})", string.IsNullOrEmpty(pagesCondition) ? "HAVING" : "AND", GetSqlCast("Param9", "int")));
                pagesCondition += m_Pages.AddFieldCondition(string.Format(" {0} SUM({1})", string.IsNullOrEmpty(pagesCondition) ? "HAVING" : "AND", GetSqlCast("Param10", "int")));
                pagesCondition += m_Documents.AddFieldCondition(string.Format(" {0} COUNT(Param2)", string.IsNullOrEmpty(pagesCondition) ? "HAVING" : "AND"));

                // The order is fixed to total size (Param9) descending, so the users with the
                // largest printed volume come first.
                OrderClauseField = string.Format("SUM({0}) DESC", GetSqlCast("Param9", "int"));

                sql = string.Format(QueryFormat,
                                    GetSqlCast("Param10", "int"),
                                    GetSqlCast("Param9", "int"),
                                    pagesCondition);

                return GenerateSimpleQuery(sql, eventCondition); 
            }
        }
        #endregion

        #region Configuration description
        public override string Description
        {
            get
            {
                string fields = string.Empty;

                // All three text filters are described with Format_UserName, and the numeric
                // limits with Format_Condition.
                fields += m_UserName.AddConditionDescription(string.Format(HistoryResources.Format_UserName, Properties.Resources.UserName));
                fields += m_PrinterName.AddConditionDescription(string.Format(HistoryResources.Format_UserName, Properties.Resources.PrinterName));
                fields += m_ServerName.AddConditionDescription(string.Format(HistoryResources.Format_UserName, Properties.Resources.ServerName));

                fields += m_Size.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.TotalSize));
                fields += m_Pages.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.PagesNumber));
                fields += m_Documents.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.DocumentsNumber));
                

                // The heading is added only when some filter produced text;
                // AddEventGlobalDescriptions runs in every case.
                if (fields != string.Empty)
                    fields = RtfHelper.GetSectionDescription(m_ConfigName, fields);

                return AddEventGlobalDescriptions(fields);
            }
        }
        #endregion

    }
}
