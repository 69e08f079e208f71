/*
 * Configures a report on print events: Load reads five filters from the "PrintingReportSection"
 * settings, Query turns them into SQL filter text for a fixed SELECT over ET_Events, and
 * Description turns them into readable text. GetDocument builds a PrintingReport whose grouping
 * comes from the chosen GroupFields entry, then hands it to the base class to fill. Load must run
 * before Query or Description, since both read the filter fields Load sets.
 */
using System.Xml;
using Localization;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.EventReportLibrary.ConfigurationSections;
using ObtaTia.EventReportLibrary.Reports;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    /// <summary>
    /// Holds the printer, server, user, size and page-count filters, and the group and sort choices
    /// offered for print reports.
    /// </summary>
    [LocalizedDisplay("PrintingReportConfig_Title", EventReportsFolders.PrintReports, 0)]
    public class PrintingReportConfig : EventLogReportConfiguration
    {
        #region Private Variables

        /// <summary>
        /// Rows are limited to EventID 10 from the 'Print' source, and Param6 is shown as Taille
        /// divided by 1024. The size filter in Query tests raw Param6, not this scaled value. The
        /// numbered placeholders are left for GenerateSimpleQuery, which gets this template along
        /// with the filter text built in Query.
        /// </summary>
        private const string m_queryText = @"
SELECT {0} UserName, EventTime, Param2, (Param6/1024) as Taille, Param7, Param3, Computer, Param4
FROM ET_Events
{1}
WHERE EventID = 10
AND Source = 'Print'
{2}
{3}
{4}
{5}
";

        private readonly string m_ConfigSectionTitle = Properties.Resources.Configuration;
        private TypeBoolString m_PrinterName;
        private TypeBoolString m_ServerName;
        private TypeBoolString m_UserName;
        private TypeBoolOp<int> m_TotalSize;
        private TypeBoolOp<int> m_PagesNumber;

        #endregion //private Variables

        #region Public Methods

        /// <summary>
        /// GetDocument picks an entry by the GroupBy index, so the order here must match the
        /// choices the user sees. The last two entries group users or computers by directory
        /// container, through the extra "DirectoryEntryInfo" arguments.
        /// </summary>
        private readonly SortGroupField[] m_GroupFields = new SortGroupField[]
        {
            #region Group By

            new SortGroupField
            (
                Properties.Resources.UserName, "UserName", true, null, null, false
            ),
            new SortGroupField
            (
                ObtaTia.EventReportLibrary.Properties.Resources.ServerName, "Computer", true, null, null, false
            ),
            new SortGroupField
            (
                ObtaTia.EventReportLibrary.Properties.Resources.PrinterName, "Param3", true, null, null, false
            ),
            new SortGroupField
            (
                ObtaTia.EventReportLibrary.Properties.Resources.PagesNumber, "Param7", true, null, null, false
            ),
            #endregion

            #region External Container
            new SortGroupField
            (
                ObtaTia.EventReportLibrary.Properties.Resources.UserADContainer, "UserName", true,
                "DirectoryEntryInfo", "ADContainer"
            ),
            new SortGroupField
            (
                ObtaTia.EventReportLibrary.Properties.Resources.ComputerADContainer, "Computer", true,
                "DirectoryEntryInfo", "ADContainerComputers"
            ),
            #endregion
        };

        private string[] vArray = new string[]
        {
            null,
            null,
            null,
            "Param6 Desc"
        };

        private string[] vArrayDesc = new string[]
        {
            null,
            null,
            null,
            "Param6 Desc"
        };

        public override SortGroupField[] GroupFields
        {
            get { return m_GroupFields; }
        }

        public override SortGroupField[] SortFields
        {
            get
            {
                // A new array is built on each read, with entries in this order: time, user,
                // server, printer, pages.
                return new SortGroupField[]
                {
                    new SortGroupField
                    (
                        Properties.Resources.Time, "EventTime"
                    ),
                    new SortGroupField
                    (
                        Properties.Resources.UserName, "UserName"
                    ),
                    new SortGroupField
                    (
                        ObtaTia.EventReportLibrary.Properties.Resources.ServerName, "Computer"
                    ),
                    new SortGroupField
                    (
                        ObtaTia.EventReportLibrary.Properties.Resources.PrinterName, "Param3"
                    ),
                    new SortGroupField
                    (
                        ObtaTia.EventReportLibrary.Properties.Resources.PagesNumber, "Param7"
                    ),
                };
            }
        }

        protected override void AddPages()
        {
            // Adds the page before the base class adds its own pages.
            AddPage("Report", m_ConfigSectionTitle, typeof(PrintingReportSection));
            base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            // Runs base.Load first so GetSection can find the section in the loaded configuration.
            base.Load(configuration);
            XmlSection section = GetSection("PrintingReportSection");
            // The setting keys are read as they stand, and they pair with the fields in the order
            // shown here. The two numeric filters fall back to 5 and 1 when their settings are
            // missing.
            this.m_PrinterName = section.ReadStringBoolEx(@"pageSize", null);
            this.m_ServerName = section.ReadStringBoolEx(@"tempName", null);
            this.m_UserName = section.ReadStringBoolEx(@"LandingPosition", null);
            this.m_TotalSize = section.ReadIntBoolOp(@"rptWidthOp", 5);
            this.m_PagesNumber = section.ReadIntBoolOp(@"rptHeightOp", 1);
        }

        public override object GetDocument()
        {
            PrintingReport eventReport = new PrintingReport();
            // An index outside GroupFields throws. If the chosen entry's GroupField flag is false,
            // the report gets an empty group field.
            eventReport.GroupField = GroupFields[GroupBy.Value].GroupField ? GroupFields[GroupBy.Value].FieldName : string.Empty;
            PrepareEventReport(eventReport);
            return eventReport;
        }

        // Cast alias
        private string GetCastAlias()
        {
            // Picks the text type used to cast the page count. MS and Oracle get VARCHAR(255),
            // PostgreSql gets TEXT, and any other engine gets CHAR(255).
            switch (SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString))
            {
                case SqlGenerator.DbImplementation.MS:
                    return "VARCHAR(255)";
                case SqlGenerator.DbImplementation.Oracle:
                    return "VARCHAR(255)";
                case SqlGenerator.DbImplementation.PostgreSql:
                    return "TEXT";
                default:
                    return "CHAR(255)";
            }
        }

        public override string Query
        {
            get
            {
                // Each filter adds its own text for the named column, so filters that are off add
                // nothing.
                string condition = string.Empty;
                // Condition
                condition += m_PrinterName.AddCondition(@"Param3");
                condition += m_ServerName.AddCondition(@"Computer");
                // The user filter tests Param2, while the SELECT returns UserName.
                condition += m_UserName.AddCondition(@"Param2");
                condition += m_TotalSize.AddCondition(@"Param6");
                // A missing Param7 becomes '0' and is then cast to the engine's text type before
                // the page-count test.
                condition += m_PagesNumber.AddCondition(GetSqlCast(@"COALESCE(Param7, '0')", GetCastAlias()));

                // Reading Query also sets OrderClauseField, which adds a descending page-count
                // order.
                OrderClauseField = ",Param7 Desc";

                return GenerateSimpleQuery(m_queryText, condition);
            }
        }

        // Information Description
        public override string Description
        {
            get
            {
                // Each active filter adds its own line, labeled with its localized name.
                string description = string.Empty;
                description += m_PrinterName.AddConditionDescription(string.Format("{0}", Properties.Resources.PrinterName));
                description += m_ServerName.AddConditionDescription(string.Format("{0}", Properties.Resources.ServerName));
                description += m_UserName.AddConditionDescription(string.Format("{0}", Properties.Resources.UserName));
                description += m_TotalSize.AddConditionDescription(string.Format("{0}", Properties.Resources.TotalSize));
                description += m_PagesNumber.AddConditionDescription(string.Format("{0}", Properties.Resources.PagesNumber));

                // The section title is added only when at least one filter contributed text. The
                // global event descriptions are appended in every case.
                if (description != string.Empty)
                {
                    description = RtfHelper.GetSectionDescription(m_ConfigSectionTitle, description);
                }

                return AddEventGlobalDescriptions(description);
            }
        }
        #endregion//Public Methods
    }
}
