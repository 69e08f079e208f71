/*
 * Configures the generic event report. Load reads the source, category, event ID, user and
 * computer filters, a comma-separated log list, five event-type flags and a detailed flag from the
 * GenericEventSection. Query joins these with AND into a WHERE clause for a fixed select on
 * ET_Events. Description renders the same settings as RTF for the navigation bar, and GetDocument
 * picks the plain or the detailed report. Load must run before Query or Description, because the
 * filter fields are only assigned there and are null before it.
 */
namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;
    using ConfigurationItems;

    using DevExpress.XtraReports.UI;

    using ObtaTia.DocumentLibrary;

    using ObtaTia.EventReportLibrary.ConfigurationSections;
    using ObtaTia.EventReportLibrary.Reports;
    using ObtaTia.DocumentLibrary.DatabaseHelper;
    using ObtaTia.DocumentConfigurations;

    [Localization.LocalizedDisplay("GenericEventReport", EventReportsFolders.EventReports, Security.SecurityTask.EVENTREPORT)]
    public class GenericEventReportConfig : EventLogReportConfiguration
    {
        private readonly string _configurationPageText;
        private TypeBoolString _source;
        private TypeBoolString _category;
        private TypeBool<int> _eventId;
        private TypeBoolString _userName;
        private TypeBoolString _computerName;
        /// <summary>
        /// The five type flags start true here, again in the constructor, and as Load's defaults,
        /// so an absent key means that type is included.
        /// </summary>
        private bool _error = true;
        private bool _warning = true;
        private bool _info = true;
        private bool _auditFailure = true;
        private bool _auditSuccess = true;
        private string _eventLogs;
        /// <summary>
        /// False by default; Load keeps the current value when the Detailed key is missing.
        /// </summary>
        private bool _detailedReport;
        
        public override SortGroupField[] GroupFields
        {
            get { return _groupFields; }
        }

        /// <summary>
        /// The two container entries still group on UserName or Computer. They look up CN with a
        /// TOP 1 subquery on CO_Users or CO_Computers, matching trimmed DomainSamLogon or FQDN
        /// against R.UserName or R.Computer.
        /// </summary>
        private SortGroupField[] _groupFields =
            new SortGroupField[]
            {
                new SortGroupField(Properties.Resources.UserName, "UserName", true),
                new SortGroupField(Properties.Resources.Computer, "Computer", true),
                new SortGroupField(Properties.Resources.Source, "Source", true),
                new SortGroupField(Properties.Resources.UserADContainer, "UserName", true, 
                           @"
(SELECT TOP 1 CN 
    FROM CO_Users u
    WHERE TRIM(u.DomainSamLogon) = R.UserName
)",
                  ""),
                new SortGroupField(Properties.Resources.ComputerADContainer, "Computer", true,
                           @"
(SELECT TOP 1 CN 
    FROM CO_Computers c
    WHERE TRIM(c.FQDN) = R.Computer
)",
                  ""),
            };

        private string[] _innerJoinFields =
        {
            null,
            null,
            null,
            @"LEFT OUTER JOIN CO_Computers c ON c.FQDN = e.Computer"
        };

        private string[] _orderByFields =
        {
            null,
            null,
            null,
            @"c.CN"
        };
        /// <summary>
        /// protected virtual method which is called at the end of the Load procedure
        /// use it for adding pages to the configuration dialog
        /// </summary>
        protected override void AddPages()
        {
        base.AddPage("Generic Event Report",_configurationPageText, typeof(GenericEventSection));
        base.AddPages();
        }

        /// <summary>
        /// Loads the document from a configuration xml object (saved by the GetConfiguration function)
        /// </summary>
        /// <param name="configuration">configuration xml document with all the information</param>
        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);
            XmlSection section = GetSection("GenericEventSection");
            _source = section.ReadStringBoolEx("Source", null);
            _category = section.ReadStringBoolEx("Category", null);
            // Keys are used as stored: the user name filter comes from the Description key, and
            // the failure and success audit flags come from ErrorAudit and WarningAudit. The event
            // ID filter defaults to 0.
            _eventId = section.ReadIntBool("EventId", 0);
            _userName = section.ReadStringBoolEx("Description", null);
            _computerName = section.ReadStringBoolEx("Computer", null);
            _eventLogs = section.ReadString("logs", String.Empty);
            _error = section.ReadBool("Error", true);
            _warning = section.ReadBool("Warning", true);
            _info = section.ReadBool("Information", true);
            _auditFailure = section.ReadBool("ErrorAudit", true);
            _auditSuccess = section.ReadBool("WarningAudit", true);
            _detailedReport = section.ReadBool("Detailed", _detailedReport);
        }

        /// <summary>
        /// returns the document instance that was built using the parameters of this configuration instance
        /// </summary>
        public override object GetDocument()
        {
            // Both report classes go through the same PrepareEventReport call; only the class
            // differs.
            if (_detailedReport)
            {
                GenericEventReportDetail report = new GenericEventReportDetail();
                PrepareEventReport(report);
                return report;
            }
            else
            {
                GenericEventReport report = new GenericEventReport();
                PrepareEventReport(report);
                return report;
            }
        }


        /// <summary>
        /// Adds nothing when the type is disabled; otherwise it ORs Type = 'name' onto the running
        /// condition. Calls for an enabled Error and an enabled Warning leave two equalities ORed
        /// together.
        /// </summary>
        public static void AddEventTypeCondition(string eventType, bool enabled, ref string typeConditions)
        {
            if (enabled)
            {
                SqlGenerator.MergeWithOr(ref typeConditions, String.Format("Type = '{0}'", eventType));
            }
        }

        /// <summary>
        /// Gets the query which will be used for obtaining the data source
        /// </summary>
        public override string Query
        {
            get
            {
                MergeableString _where = new MergeableString();
                // Each filter supplies its own field condition, and the parts are joined with AND
                // in this order.
                _where.MergeWithAnd(_source.AddFieldCondition("Source"));
                _where.MergeWithAnd(_category.AddFieldCondition("Category"));
                _where.MergeWithAnd(_eventId.AddFieldCondition("EventID")); 
                _where.MergeWithAnd(_userName.AddFieldCondition("UserName"));
                _where.MergeWithAnd(_computerName.AddFieldCondition("Computer"));

                string logFilter = String.Empty;

                // The list is split on commas, empty entries are skipped, and single quotes are
                // doubled. For example, Application,,System gives two LogName equalities, ORed and
                // wrapped in parentheses before being joined with AND.
                string[] logNames = _eventLogs.Split(',');
                foreach (string logname in logNames)
                {
                    if (logname != String.Empty)
                    {
                        SqlGenerator.MergeWithOr(ref logFilter, String.Format("e.LogName = '{0}'", logname.Replace("'", "''")));
                    }
                }
                if (logFilter != String.Empty)
                {
                    _where.MergeWithAnd(String.Format("({0})", logFilter));
                }

                #region EventTypes
                string typeCondition = String.Empty;
                // With all five types on, no type condition is built, since every type is wanted.
                // With all five off, nothing is ORed in and typeCondition stays empty, so no type
                // condition is added in that case either.
                if (!(_error && _warning && _info && _auditFailure && _auditSuccess))
                {
                    AddEventTypeCondition("Error", _error, ref typeCondition);
                    AddEventTypeCondition("Warning", _warning, ref typeCondition);
                    AddEventTypeCondition("Information", _info, ref typeCondition);
                    AddEventTypeCondition("Failure Audit", _auditFailure, ref typeCondition);
                    AddEventTypeCondition("Success Audit", _auditSuccess, ref typeCondition);
                }

                if (typeCondition != String.Empty)
                {
                    _where.MergeWithAnd(String.Format("({0})", typeCondition));
                }
                #endregion

                // The group condition is ANDed last, after the filter, log and type parts.
                if (WhereGroup != String.Empty)
                    _where.MergeWithAnd(WhereGroup);

                // WHERE is prefixed only when some condition exists, so a report with no filter
                // passes an empty string.
                if (_where.String != String.Empty)
                    _where.String = "WHERE " + _where.String;

                // Container and Transaction rows are kept out through the separate time-condition
                // property, not through the WHERE clause built here.
                WhereAndTimeCondition = "Type NOT IN ('Container','Transaction')";

                OrderClauseField = "LogName, EventTime DESC";
                // GenerateSimpleQuery receives the template with its numbered placeholders still
                // in place, together with the WHERE text.
                return GenerateSimpleQuery(GenericSqlQuery, _where.String); 
            }
        }

        /// <summary>
        /// Gets the description for the report preferences - this will be shown in the navigation bar
        /// </summary>
        public override string Description
        {
            get
            {
                string result = String.Empty;

                string detailed = String.Empty;
                detailed += _source.AddConditionDescription(String.Format("{0}: ", Properties.Resources.Source));
                detailed += _category.AddConditionDescription(String.Format("{0}: ",Properties.Resources.Category));
                detailed += _eventId.AddConditionDescription(String.Format("{0}: ", Properties.Resources.EventID));
                detailed += _userName.AddConditionDescription(String.Format("{0}: ", Properties.Resources.UserName));
                detailed += _computerName.AddConditionDescription(String.Format("{0}: ", Properties.Resources.ComputerName));

                string typeConditions = String.Empty;
                // Each enabled type adds its resource text plus a comma and space. With Error and
                // Warning on, this gives their two texts followed by a trailing comma and space,
                // which the trim below removes.
                typeConditions += _error ? String.Format("{0}, ",Properties.Resources.Error) : String.Empty;
                typeConditions += _warning ? String.Format("{0}, ", Properties.Resources.Warning) : String.Empty;
                typeConditions += _info ? String.Format("{0}, ", Properties.Resources.Information) : String.Empty;
                typeConditions += _auditFailure ? String.Format("{0}, ", Properties.Resources.Failure) : String.Empty;
                typeConditions += _auditSuccess ? String.Format("{0}, ", Properties.Resources.Success) : String.Empty;

                // With every type off nothing is listed here, while the query then applies no type
                // filter.
                if (!String.IsNullOrEmpty(typeConditions))
                {
                    //remove the last ', '
                    typeConditions = typeConditions.Remove(typeConditions.Length - 2);
                    detailed += RtfHelper.GetBoolSectionDescription(
                        String.Format("{0}: ", Properties.Resources.EventTypes), typeConditions);
                }

                // The log list is shown as stored, with its commas and any empty entries included.
                detailed += !String.IsNullOrEmpty(_eventLogs) ?
                    RtfHelper.GetBoolSectionDescription(String.Format("{0}: ",Properties.Resources.EventLogs), _eventLogs) : String.Empty;

                // Without any detail, result stays empty, and only the global descriptions are
                // added.
                if (detailed != String.Empty)
                    result = RtfHelper.GetSectionDescription(_configurationPageText, detailed);

                return AddEventGlobalDescriptions(result);
            }
        }

        public GenericEventReportConfig()
        {
            _configurationPageText = Properties.Resources.Configuration;
            _error = true;
            _warning = true;
            _info = true;
            _auditFailure = true;
            _auditSuccess = true;
            _eventLogs = string.Empty;
        }

        /// <summary>
        /// {0} sits directly before Computer with no separator, {1} follows FROM, and {3} to {5}
        /// trail the statement; there is no {2} slot.
        /// </summary>
        private const string GenericSqlQuery =
@"
SELECT {0}Computer, UserName, EventTime, Source, Category, EventId, LogName, Type, Message, Param1, Param2, Param3, Param4, Param5, Param6, Param7, Param8, Param9, Param10, Param11, Param12, Param13, Param14, Param15, Param16, Param17, Param18, Param19, Param20, Type as TypeLogoReport 
FROM ET_Events
{1}
{3}
{4}
{5}
";
    }
}
