/*
 * Builds the SQL and the RTF description for a session-history report over Security events stored
 * in the ET_Events table. Load fills the filters, the four session-kind switches and a duration
 * threshold from one XML section, and both Query and Description read those fields. Query joins up
 * to four sub-queries with UNION: paired logon and logoff sessions, logons without a logoff,
 * logoffs without a logon, and denied logons. It then wraps the combined text, sets the order
 * clause and, for the duration of that wrap, the column name of the chosen group field, which
 * GroupFields exposes. GetDocument creates the report object that carries the time fields.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.EventReportLibrary.ConfigurationSections;
using ObtaTia.EventReportLibrary.Reports;
using ObtaTia.EventReportLibrary.Properties;
using EventReports;
using Localization;
using Licensing;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    using DatabaseHelper = ObtaTia.DocumentLibrary.DatabaseHelper;

    [LocalizedDisplay("SessionHistoryConfig_Title", EventReportsFolders.Connections, 0)]
    public class SessionHistoryConfig : EventLogReportConfiguration
    {
        /// <summary>
        /// Denied attempts (events 529, 534, 539) are single events, so LogonTime and LogoffTime
        /// are the same EventTime and LogonType is fixed at 0. Its twelve columns line up by
        /// position with the other three queries, as UNION needs. The {3} and {4} slots are filled
        /// when GenerateSimpleQuery receives this text with the condition and time column.
        /// </summary>
        private const string DeniedTextQuery = @"
SELECT  ET_Events.RecordNumber as OrderNb, ET_Events.EventTime as LogonTime, ET_Events.EventTime as LogoffTime, 
		'Denied' as FullSession, ET_Events.Param1 as UserName, ET_Events.Param2 as Domaine, 
		0 AS LogonType, ET_Events.Computer as Serveur, ET_Events.Param7 as Workstation, 
		ET_Events.Param3 as SessionId, ET_Events.Type as Type, ET_Events.EventID as EventID
FROM 	ET_Events
WHERE ET_Events.EventID IN (529, 534, 539)
AND ET_Events.Source = 'Security' 
AND NOT ET_Events.Param1 LIKE '%$' 
{3}
{4}
";
    
        /// <summary>
        /// Self-join pairing a logon row (528 or 540) with a logoff row (538) that has the same
        /// Param3, so each matching pair gives one session row with both times.
        /// </summary>
        private const string FullSessionTextQuery = @"
SELECT  LogonTable.RecordNumber as OrderNb, LogonTable.EventTime as LogonTime, LogoffTable.EventTime as LogoffTime, 
		'' as FullSession, LogonTable.Param1 as UserName, LogonTable.Param2 as Domaine, 
		LogonTable.Param4 AS LogonType, LogonTable.Computer as Serveur, LogonTable.Param7 as Workstation, 
		LogonTable.Param3 as SessionId, LogonTable.Type, NULL as EventID
FROM 	ET_Events as LogonTable, ET_Events as LogoffTable
WHERE	LogonTable.Source = 'Security'
AND LogoffTable.Source = 'Security' 
AND LogonTable.EventId IN (528, 540)
AND	LogoffTable.EventId = 538
AND	LogonTable.Param3 = LogoffTable.Param3
AND NOT LogonTable.UserName LIKE '%$'
{3}
{4}
";
    
        /// <summary>
        /// Each logon row (528) is joined to every 528 or 538 row with the same Param3, itself
        /// included. HAVING COUNT(*) = 1 keeps it only when nothing else matched. For example, a
        /// 528 and a 538 both with Param3 X give a count of 2, so that logon is dropped.
        /// </summary>
        private const string LogonWithoutLogoffTextQuery = @"
SELECT 	ET_Events.RecordNumber as OrderNb, ET_Events.EventTime as LogonTime, 
		ET_Events.EventTime as LogoffTime, 'LogonWithoutLogoff' as FullSession, 
		ET_Events.Param1 as UserName, ET_Events.Param2 as Domaine, 
		ET_Events.Param4 as LogonType, ET_Events.Computer as Serveur, 
		ET_Events.Param7 as Workstation, ET_Events.Param3 as SessionId, 
		ET_Events.Type as Type, NULL as EventID

FROM ET_Events, ET_Events as SessionIdCount
WHERE ET_Events.Param3 = SessionIdCount.Param3
AND ET_Events.EventId = 528
AND ET_Events.Source = 'Security' 
AND NOT ET_Events.Param1 LIKE '%$' 
AND (SessionIdCount.EventId = 528 OR SessionIdCount.EventId = 538)
{3}
{4}
GROUP BY ET_Events.RecordNumber, ET_Events.EventTime, 
		ET_Events.EventTime, 
		ET_Events.Param1, ET_Events.Param2, 
		ET_Events.Param4, ET_Events.Computer, 
		ET_Events.Param7, ET_Events.Param3, 
		ET_Events.Type
HAVING COUNT(*) = 1
";
    
        /// <summary>
        /// Mirror of the logon query for logoff rows (538), also counting 540 logons. A logoff
        /// survives only when it is the sole 528, 538 or 540 row for its Param3.
        /// </summary>
        private const string LogoffWithoutLogonTextQuery = @"
SELECT 	ET_Events.RecordNumber as OrderNb, ET_Events.EventTime as LogonTime, 
		ET_Events.EventTime as LogoffTime, 'LogoffWithoutLogon' as FullSession, 
		ET_Events.Param1 as UserName, ET_Events.Param2 as Domaine, 
		ET_Events.Param4 as LogonType, ET_Events.Computer as Serveur, 
		ET_Events.Param7 as Workstation, ET_Events.Param3 as SessionId, 
		ET_Events.Type as Type, NULL as EventID

FROM ET_Events, ET_Events as SessionIdCount
WHERE ET_Events.Param3 = SessionIdCount.Param3
AND ET_Events.EventId = 538
AND ET_Events.Source = 'Security' 
AND NOT ET_Events.Param1 LIKE '%$' 
AND (SessionIdCount.EventId = 528 OR SessionIdCount.EventId = 538 OR SessionIdCount.EventId = 540)
{3}
{4}
GROUP BY ET_Events.RecordNumber, ET_Events.EventTime, 
		ET_Events.EventTime, 
		ET_Events.Param1, ET_Events.Param2, 
		ET_Events.Param4, ET_Events.Computer, 
		ET_Events.Param7, ET_Events.Param3, 
		ET_Events.Type
HAVING COUNT(*) = 1
";
        private readonly string _configTitle;
        private TypeBoolString _workstationFilter;
        private TypeBoolString _userNameFilter;
        private TypeBoolString _domaineNameFilter;
        private TypeBoolString _serverNameFilter;
        /// <summary>
        /// Logon type filter, matched against Param4 and used as an index into NumberedLabels in
        /// Description.
        /// </summary>
        private TypeBool<int> _logonType;
        private bool _fullSession;
        private bool _logonWithoutLogoff;
        private bool _logoffWithoutLogon;
        private bool _deniedLogon;
        private bool _sessionDurationEnabled;
        /// <summary>
        /// Minimum session length in ticks, read from TimeThreshold.
        /// </summary>
        private long _sessionDuration;
        private DatabaseReportConfiguration.SortGroupField[] _sortGroupFields;
        private string[] _groupFieldNames;
        private string[] _groupFieldAliases;

        /// <summary>
        /// Returns the same array whose FieldName Query rewrites while it builds its text.
        /// </summary>
        public override DatabaseReportConfiguration.SortGroupField[] GroupFields
        { get { return _sortGroupFields; } }

        protected override void AddPages()
        {
            // This report's page is added ahead of the pages the base class adds.
            AddPage(@"SessionHistory.rtf", _configTitle, typeof(SessionHistorySection));
            base.AddPages();
        }

        /// <summary>
        /// The node of a page or item named by a hidden string, as the page saves it: the name,
        /// encoded where it is no XML name.
        /// </summary>
        private static string NodeName(int id)
        {
            return XmlConvert.EncodeLocalName(NativeLoader.DecryptString(id));
        }

        /// <summary>
        /// Missing settings fall back to defaults: all four session kinds on, no text filters,
        /// logon type 0 and no duration limit. The page and its items are read under the names
        /// they have (hidden names, as the page's designer gives them).
        /// </summary>
        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);
            // Every item below is read from this one section. Only TimeThreshold is read under a
            // literal name.
            XmlSection specificSection = GetSection(NodeName(86154));
            _workstationFilter = specificSection.ReadStringBoolEx(NodeName(86116), null);
            _userNameFilter = specificSection.ReadStringBoolEx(NodeName(85972), null);
            _domaineNameFilter = specificSection.ReadStringBoolEx(NodeName(85760), null);
            _serverNameFilter = specificSection.ReadStringBoolEx(NodeName(85828), null);
            _logonType = specificSection.ReadIntBool(NodeName(86044), 0);
            _fullSession = specificSection.ReadBool(NodeName(85296), true);
            _logonWithoutLogoff = specificSection.ReadBool(NodeName(85348), true);
            _logoffWithoutLogon = specificSection.ReadBool(NodeName(85414), true);
            _deniedLogon = specificSection.ReadBool(NodeName(85494), true);
            _sessionDurationEnabled = specificSection.ReadBool(NodeName(85690), false);
            _sessionDuration = specificSection.ReadLong("TimeThreshold", 0);
        }

        /// <summary>
        /// The report's time range is bound to the LogonTime and LogoffTime fields before the
        /// shared event-report settings are applied.
        /// </summary>
        public override object GetDocument()
        {
            var result = new SessionHistoryReport();
            result.MinTimeField = "LogonTime";
            result.MaxTimeField = "LogoffTime";
            // The time fields are set before PrepareEventReport so that the shared preparation
            // sees them.
            PrepareEventReport(result);
            return result;
        }

        public override string Query
        {
            get
            {
                string condition = string.Empty;
                string conditionDenied = string.Empty;
                string queryText = string.Empty;

                // With no kind selected, all four are switched on in the fields themselves, so
                // Description also lists all four afterwards.
                if (!_fullSession && !_logonWithoutLogoff && !_logoffWithoutLogon && !_deniedLogon)
                {
                    _fullSession = true;
                    _logonWithoutLogoff = true;
                    _logoffWithoutLogon = true;
                    _deniedLogon = true;
                    OrderClauseField = "OrderNb ASC";
                }

                if (_fullSession)
                {
                    condition += _workstationFilter.AddCondition("LogonTable.Param7");
                    condition += _userNameFilter.AddCondition("LogonTable.Param1");
                    condition += _domaineNameFilter.AddCondition("LogonTable.Param2");
                    condition += _serverNameFilter.AddCondition("LogonTable.Computer");
                    condition += _logonType.AddCondition("LogonTable.Param4");
                    // The minimum duration is stored as ticks, given as a T-SQL time and in
                    // seconds; for example 36,000,000,000 ticks is one hour, so only sessions
                    // longer than 01:00:00 are kept.
                    condition += _sessionDurationEnabled ? string.Format(m_DatabaseImplementation.SqlDurationLongerThan,
                    "LogonTable.EventTime", "LogoffTable.EventTime",
                    GetSqlTime(new DateTime(_sessionDuration), DatabaseHelper.SqlGenerator.DateTimeImplementation.TSql),
                    _sessionDuration / TimeSpan.TicksPerSecond) : string.Empty;
                    // Each chosen sub-query is appended with UNION between them, and the combined
                    // text is wrapped once more at the end.
                    DatabaseHelper.SqlGenerator.MergeWithSeparator(ref queryText,
                        GenerateSimpleQuery(FullSessionTextQuery, condition, "LogonTable.EventTime", "LogoffTable.EventTime"), "\r\nUNION\r\n"
                    );
                    OrderClauseField = "LogonSessionTime DESC";
                }

                // The three single-event queries share one condition set because each reads its
                // filter columns through the "ET_Events." prefix, unlike the full-session query,
                // which filters on LogonTable.
                if (_logonWithoutLogoff || _logoffWithoutLogon || _deniedLogon)
                {
                    conditionDenied += _workstationFilter.AddCondition("ET_Events.Param7");
                    conditionDenied += _userNameFilter.AddCondition("ET_Events.Param1");
                    conditionDenied += _domaineNameFilter.AddCondition("ET_Events.Param2");
                    conditionDenied += _serverNameFilter.AddCondition("ET_Events.Computer");
                    conditionDenied += _logonType.AddCondition("ET_Events.Param4");

                    if (_logonWithoutLogoff)
                    {
                        DatabaseHelper.SqlGenerator.MergeWithSeparator(ref queryText,
                            GenerateSimpleQuery(LogonWithoutLogoffTextQuery, conditionDenied, "ET_Events.EventTime"), "\r\nUNION\r\n");
                    }

                    if (_logoffWithoutLogon)
                    {
                        DatabaseHelper.SqlGenerator.MergeWithSeparator(ref queryText,
                            GenerateSimpleQuery(LogoffWithoutLogonTextQuery, conditionDenied, "ET_Events.EventTime"), "\r\nUNION\r\n");
                    }

                    if (_deniedLogon)
                    {
                        DatabaseHelper.SqlGenerator.MergeWithSeparator(ref queryText,
                            GenerateSimpleQuery(DeniedTextQuery, conditionDenied, "ET_Events.EventTime"), "\r\nUNION\r\n");
                    }
                }

                // Picks how the grouping column is named, depending on whether the merged text has
                // an ORDER BY. Without one, the raw column is used, prefixed with LogonTable. when
                // the full-session branch is present. For example, GroupBy.Value 1 with full
                // sessions on gives LogonTable.Param2. With an ORDER BY, the output alias is used
                // instead.
                if (!queryText.Contains("ORDER BY"))
                {
                    // The single-event queries read ET_Events directly, so they need no table
                    // prefix.
                    string groupPrefix = _fullSession ? "LogonTable." : string.Empty;
                    _sortGroupFields[GroupBy.Value].FieldName = groupPrefix + _groupFieldNames[GroupBy.Value];
                    OrderClauseField = groupPrefix + "SessionId DESC";
                }
                else
                {
                    _sortGroupFields[GroupBy.Value].FieldName = _groupFieldAliases[GroupBy.Value];
                    OrderClauseField = "OrderNb DESC";
                }

                // The final wrap runs while the group field still holds the name chosen above.
                queryText = GenerateSimpleQuery(queryText + "\r\n");
                // Resets the field to its alias, so callers reading GroupFields after Query see
                // UserName, Domaine or Serveur.
                _sortGroupFields[GroupBy.Value].FieldName = _groupFieldAliases[GroupBy.Value];
                return queryText;
            }
        }

        public override string Description
        {
            get
            {
                string descriptions = string.Empty;
                descriptions += _userNameFilter.AddConditionDescription(string.Format("{0}: ", Properties.Resources.UserName));
                descriptions += _domaineNameFilter.AddConditionDescription(string.Format("{0}: ", Properties.Resources.DomainName));
                descriptions += _serverNameFilter.AddConditionDescription(string.Format("{0}: ", Properties.Resources.ServerName));
                descriptions += _workstationFilter.AddConditionDescription(string.Format("{0}: ", Properties.Resources.ClientName));
                // The chosen logon type is shown by its label, looked up through the filter's
                // value.
                descriptions += _logonType.AddConditionDescription(string.Format("{0}: ", Properties.Resources.SessionType), EventReportColumns.NumberedLabels[_logonType.Value]);
                descriptions += _fullSession ? RtfHelper.GetBoolSectionDescription(Properties.Resources.FullSession) : string.Empty;
                descriptions += _logonWithoutLogoff ? RtfHelper.GetBoolSectionDescription(Properties.Resources.LogonWithoutLogoff) : string.Empty;
                descriptions += _logoffWithoutLogon ? RtfHelper.GetBoolSectionDescription(Properties.Resources.LogoffWithoutLogon) : string.Empty;
                descriptions += _deniedLogon ? RtfHelper.GetBoolSectionDescription(Properties.Resources.LogonDenied) : string.Empty;
                // The threshold is shown as unpadded hours, minutes and seconds. For example,
                // 54,000,000,000 ticks is 90 minutes and appears as 1:30:0.
                descriptions += _sessionDurationEnabled ? RtfHelper.GetBoolSectionDescription(Properties.Resources.Session +
                " > ", string.Format("{0}:{1}:{2}",
                new TimeSpan(_sessionDuration).Hours.ToString(),
                new TimeSpan(_sessionDuration).Minutes.ToString(),
                new TimeSpan(_sessionDuration).Seconds.ToString())) : string.Empty;
                // Wraps the parts under the title only when at least one part exists. An empty
                // result stays empty before the global event descriptions are added.
                descriptions = descriptions != string.Empty ?
                    RtfHelper.GetSectionDescription(_configTitle, descriptions) : descriptions;
                return AddEventGlobalDescriptions(descriptions);
            }
        }

        public SessionHistoryConfig()
        {
            _configTitle = Resources.Configuration;
            // The order of these three fields must match _groupFieldNames and
            // _groupFieldAliases, because GroupBy.Value indexes all three arrays.
            _sortGroupFields = new DatabaseReportConfiguration.SortGroupField[]
                {
                    new DatabaseReportConfiguration.SortGroupField(Properties.Resources.UserName,
                        "UserName", true, null, null, true),
                    new DatabaseReportConfiguration.SortGroupField(Properties.Resources.DomainName,
                        "Domaine", true, null, null, true),
                    new DatabaseReportConfiguration.SortGroupField(Properties.Resources.ServerName,
                        "Serveur", true, null, null, true)
                };
            // Raw ET_Events columns, in the same order as the aliases on the next line. Param1,
            // Param2 and Computer are selected as UserName, Domaine and Serveur in every query
            // above.
            _groupFieldNames = new string[] { "Param1", "Param2", "Computer" };
            _groupFieldAliases = new string[] { "UserName", "Domaine", "Serveur" };
        }
    }
}
