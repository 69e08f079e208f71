/*
 * Configures a report of print events (EventID 10, source 'Print'), totalled per time bucket:
 * pages, size divided by 1024 twice, and document count. Load must run first, because it sets the
 * filter fields that Query, Description and GetDocument call methods on, and they stay null until
 * then. Query fills QueryFormat with the time expression, the casts and the HAVING text. It then
 * hands that string, with the WHERE filters, to GenerateSimpleQuery. GetGroupByClause picks the
 * time expression from m_DisplayBy and the database kind, and the same expression also becomes the
 * order clause.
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
    [LocalizedDisplay("PrintStatisticEvolution_Title", EventReportsFolders.PrintReports, 1)]
    public class PrintingDailyStatsConfig : EventLogReportConfiguration
    {
        #region Fields
        TypeBoolString m_UserName;
        TypeBoolString m_PrinterName;
        TypeBoolString m_ServerName;

        TypeBoolOp<Int32> m_Size;
        TypeBoolOp<Int32> m_Pages;
        TypeBoolOp<Int32> m_Documents;

        int m_DisplayBy;

        string[] m_GroupFields = new string[4];

        /// <summary>
        /// Formatted twice: here {0} takes the time expression, {1} and {2} the page and size
        /// casts, and {3} the HAVING text, while the doubled braces come out as the placeholders
        /// {0} to {5} in the string passed to GenerateSimpleQuery.
        /// </summary>
        const string QueryFormat = @"
SELECT {{0}} {0} as PrintDate, 
       MIN(EventTime) as DateStart, MAX(EventTime) as DateStop, 
       SUM({1}) as NbPages,
       SUM({2}/1024.0/1024.0) as Taille, COUNT(Param2) as NbDoc
FROM ET_Events
WHERE EventID = 10
AND Source = 'Print'
{{2}}
{{3}}
{{4}}
GROUP BY {{0}} {0}
{3}
{{5}}
";

        readonly string m_ConfigName = Properties.Resources.Configuration;


        #endregion

        /// <summary>
        /// GetDocument indexes this array with GroupBy.Value, so 0 is the user, 1 the server
        /// (Param20) and 2 the printer (Param19); a new array is built on every read.
        /// </summary>
        public override DatabaseReportConfiguration.SortGroupField[] GroupFields
        {
            get { return new SortGroupField[] {new SortGroupField(Properties.Resources.UserName, "UserName", true), new SortGroupField(Properties.Resources.ServerName, "Param20", true), new SortGroupField(Properties.Resources.PrinterName, "Param19", true)}; }
        }
        
        /// <summary>
        /// Pages, size and count sort on the same aggregate expressions and casts of Param10 and
        /// Param9 that QueryFormat selects.
        /// </summary>
        public override DatabaseReportConfiguration.SortGroupField[] SortFields
        {
            get { return new SortGroupField[] {
                                                  new SortGroupField(Properties.Resources.Date, "a_PrintDate"),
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
            AddPage(Properties.Resources.Search, m_ConfigName, typeof(PrintingDailyStatsSection));

 	        base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);

            // Every filter is read from the section named after the page type registered in
            // AddPages.
            XmlSection section = GetSection("PrintingDailyStatsSection");

            m_UserName = section.ReadStringBoolEx("cmbUser");
            m_PrinterName = section.ReadStringBoolEx("cmbType");
            m_ServerName = section.ReadStringBoolEx("cmbSite");

            m_Size = section.ReadIntBoolOp("oplResolved", 5);
            m_Pages = section.ReadIntBoolOp("oplSolutions", 1);
            m_Documents = section.ReadIntBoolOp("oplResponseCompliance", 10);

            // m_DisplayBy selects the time bucket: 0 day, 1 raw event time, 2 month, 3 year. Any other
            // value falls back to the day bucket in GetGroupByClause.
            m_DisplayBy = section.ReadInt("cmbTime", 0);
        }
        #endregion

        public override object GetDocument()
        {
            // The constructor gets the selected field name whenever that entry is a group field,
            // even with GroupBy disabled, whereas GroupField below is set only when grouping is
            // also enabled and is otherwise empty.
            PrintingDailyStatsReport report = new PrintingDailyStatsReport(GroupFields[base.GroupBy.Value].GroupField ? GroupFields[base.GroupBy.Value].FieldName : string.Empty, m_DisplayBy);
            // These names match the DateStart and DateStop aliases in QueryFormat.
            report.MinTimeField = "DateStart";
            report.MaxTimeField = "DateStop";
            report.GroupField = GroupFields[base.GroupBy.Value].GroupField && base.GroupBy.Enabled ? GroupFields[base.GroupBy.Value].FieldName : string.Empty;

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

                // Row filters on printer (Param19), server (Param20) and user (Param3) apply
                // before grouping, through the WHERE part built from eventCondition.
                eventCondition += m_PrinterName.AddCondition("Param19");
                eventCondition += m_ServerName.AddCondition("Param20");
                eventCondition += m_UserName.AddCondition("Param3");

                // The keyword is chosen from pagesCondition before each call: HAVING while nothing
                // has been added yet, AND afterwards. If only the pages limit yields text, it
                // starts with HAVING; if size and pages both do, it reads HAVING SUM(size) … AND
                // SUM(pages) ….
                pagesCondition = m_Size.AddFieldCondition(string.Format(" {0} SUM({1})", string.IsNullOrEmpty(pagesCondition) ? "HAVING" : "AND", GetSqlCast("Param9", "int")));
                pagesCondition += m_Pages.AddFieldCondition(string.Format(" {0} SUM({1})", string.IsNullOrEmpty(pagesCondition) ? "HAVING" : "AND", GetSqlCast("Param10", "int")));
                pagesCondition += m_Documents.AddFieldCondition(string.Format(" {0} COUNT(Param2)", string.IsNullOrEmpty(pagesCondition) ? "HAVING" : "AND"));

                // The same expression is used for ordering and grouping, so rows are ordered by
                // the bucket they are grouped by.
                OrderClauseField = GetGroupByClause();

                sql = string.Format(QueryFormat, GetGroupByClause(), 
                                    GetSqlCast("Param10", "int"),
                                    GetSqlCast("Param9", "int"),
                                    pagesCondition);

                return GenerateSimpleQuery(sql, eventCondition); 
            }
        }
        #endregion

        private string GetGroupByClause()
        {
            // The database kind comes from m_DatabaseProvider and m_ConnectionString: SQL 2005 and
            // 2008 get CONVERT-based text, and every other kind gets DATE, YEAR and MONTH.
            switch (SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString))
            {

                case SqlGenerator.DbImplementation.SQL_2005:
                case SqlGenerator.DbImplementation.SQL_2008:
                    switch (m_DisplayBy)
                    {
                        case 1:
							return "EventTime";
                        case 2:
							// Style 120 gives yyyy-mm-dd hh:mi:ss, nchar(10) keeps yyyy-mm-dd, and
							// characters 1 to 7 leave yyyy-mm, so there is one group per month.
							return "SUBSTRING(CONVERT(nchar(10), EventTime, 120), 1, 7)";
                        case 3:
							 return "YEAR(EventTime)";
                        case 0:
                        default:
                            // Characters 1 to 10 keep the whole yyyy-mm-dd, so there is one group
                            // per day.
                            return "SUBSTRING(CONVERT(nchar(10), EventTime, 120), 1, 10)";
                    }
                    break;
                case SqlGenerator.DbImplementation.SQL_2000:
                default:
                    switch (m_DisplayBy)
                    {
                        case 1:
                            // In this branch, raw event time and day both group by
                            // DATE(EventTime).
                            return "DATE(EventTime)";
                        case 2:
                            // The year and the month, e.g. 202612, so the same month of different
                            // years falls into groups of its own.
                            return "YEAR(EventTime) * 100 + MONTH(EventTime)";
                        case 3:
                            return "YEAR(EventTime)";
                        case 0:
                        default:
                            return "DATE(EventTime)";
                    }
                    break;
            }
        }

        #region Configuration description
        public override string Description
        {
            get
            {
                string fields = string.Empty;

                // Printer and server are described with Format_Condition, and the user with
                // Format_UserName.
                fields += m_PrinterName.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.PrinterName));
                fields += m_ServerName.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.ServerName));
                fields += m_UserName.AddConditionDescription(string.Format(HistoryResources.Format_UserName, Properties.Resources.UserName));

                fields += m_Size.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.TotalSize));
                fields += m_Pages.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.PagesNumber));
                fields += m_Documents.AddConditionDescription(string.Format(HistoryResources.Format_Condition, Properties.Resources.DocumentsNumber));
                

                // The section heading is added only if at least one filter described itself; the
                // global event description is appended either way.
                if (fields != string.Empty)
                    fields = RtfHelper.GetSectionDescription(m_ConfigName, fields);

                return AddEventGlobalDescriptions(fields);
            }
        }
        #endregion
    }
}
