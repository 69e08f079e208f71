/*
 * Configures an event-log report of remote access sessions per user. Load reads the options stored
 * by a settings page, and the other members turn them into a SQL query for the detected database,
 * an RTF description and the report object. Load must run before Query, Description or
 * GetDocument, because they read the fields it fills. Query takes the per-session rows from
 * GetUnionQuery and a HAVING filter from GetMinMaxQuery and places both in queryTemplate, which
 * groups the sessions and computes counts, totals and averages. GetMinMaxQuery also sets
 * strTimeInterval, which Description shows, so the interval text appears only after Query has been
 * read.
 */
using System;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.EventReportLibrary.Reports;
using ObtaTia.EventReportLibrary.Properties;
using ObtaTia.EventReportLibrary.ConfigurationSections;
using System.Xml;
using ObtaTia.DocumentLibrary;
using Localization;

namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
    using DatabaseHelper = ObtaTia.DocumentLibrary.DatabaseHelper;

    /// <summary>
    /// Report settings for per-user remote access session statistics, listed with a localized title
    /// in the Connections folder of the event reports.
    /// </summary>
    [LocalizedDisplay("RASSessionUserStatistics_Title", EventReportsFolders.Connections, 2)]
    public class RASSessionUserStatistics : EventLogReportConfiguration
    {
        /// <summary>
        /// The group-by choices. GetDocument indexes this array with GroupBy.Value, so the stored
        /// choice must stay within these three entries and their order matters.
        /// </summary>
        private SortGroupField[] m_GroupFields =
            {
                new SortGroupField(Resources.ServerName, "ET_Events.Computer", false, null, null, true),
                new SortGroupField(Resources.UserName, "UserName", false, null, null, false),
                new SortGroupField(Resources.PortName, "Port", true, null, null, true),
            };

        public override SortGroupField[] GroupFields
        {
            get
            {
                return m_GroupFields;
            }
        }
        /// <summary>
        /// Each sort field names a column alias produced by queryTemplate (UserName, NbSession,
        /// TotalTempsSession, TempsMoyenSession). A new array is built on every read.
        /// </summary>
        public override SortGroupField[] SortFields
        {
            get
            {
                return new SortGroupField[] {new SortGroupField(Resources.UserName, "UserName"),
                                               new SortGroupField(Resources.SessionCount, "NbSession"),
                                               new SortGroupField(Resources.TotalSessionTime, "TotalTempsSession"),
                                               new SortGroupField(Resources.AverageTimePerSession,"TempsMoyenSession")};
            }
        }
        /// <summary>
        /// The chart choices, indexed by GraphType in GetDocument and Description, so the stored
        /// value must be 0 to 4. Each field name is a column alias of queryTemplate: for example,
        /// index 3 charts TempsMoyenJour, the total session time divided by the working days of the
        /// span.
        /// </summary>
        public SortGroupField[] GraphTypeFields
        {
            get
            {
                return new SortGroupField[] {new SortGroupField(Resources.SessionCount, "NbSession"),
                                               new SortGroupField(Resources.TotalSessionTime, "TotalTempsSession"),
                                               new SortGroupField(Resources.AverageTimePerSession,"TempsMoyenSession"),
                                               new SortGroupField(Resources.AverageTimePerWorkingDay,"TempsMoyenJour"),
                                               new SortGroupField(Resources.AverageTimePerWeek,"TempsMoyenSemaine")};
            }
        }

        /// <summary>
        /// Title of the settings page added in AddPages, and heading of the section built in
        /// Description.
        /// </summary>
        readonly string m_ConfigurationTitle = Resources.Configuration;

        /// <summary>
        /// Options filled by Load: three text filters, the frequency choice, the time threshold in
        /// minutes with its operator, the chosen chart and two traffic thresholds.
        /// </summary>
        TypeBoolString Server;
        TypeBoolString User;
        TypeBoolString Port;
        TypeBool<int> IntervalToTake;
        TypeBoolOp<int> IntervalLength;
        /// <summary>
        /// Text form of IntervalLength, written by GetMinMaxQuery and read by Description. It stays
        /// null until Query has been read, and concatenating a null string adds nothing to the
        /// description.
        /// </summary>
        string strTimeInterval;
        int GraphType;
        TypeBoolOp<int> BytesSent;
        TypeBoolOp<int> BytesReceived;

        /// <summary>
        /// Indexed by IntervalToTake.Value: 0 is per working day and 1 is per week. GetMinMaxQuery
        /// divides the day count only for 0.
        /// </summary>
        readonly string[] m_FrequencyData = { Resources.AverageTimePerWorkingDay, Resources.AverageTimePerWeek };

        #region Overridden public methods

        protected override void AddPages()
        {
            // The page name must match the section name that Load reads. The report's own page is
            // added before the base pages.
            AddPage("RASSessionUserStatisticsSection", this.m_ConfigurationTitle, typeof(RASSessionUserStatisticsSection));
            base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            // The base settings are loaded first, then this report's section.
            base.Load(configuration);

            XmlSection sec = GetSection("RASSessionUserStatisticsSection");

            // Each field comes from the key written beside it, whatever that key's name suggests;
            // for example, Port is read from IncludeNulled and GraphType from
            // CalledStationIDCheckComboConfigBase1.
            Server = sec.ReadStringBoolEx("CallerStationIDCheckComboConfigBase1");
            User = sec.ReadStringBoolEx("UserIDCheckComboConfigBase1");
            Port = sec.ReadStringBoolEx("IncludeNulled");
            IntervalToTake = sec.ReadIndexBool("HideNulledCheckComboConfigBase1", 0);
            IntervalLength = sec.ReadIntBoolOp("SessionDurationCheckOperatorListConfigBase1");
            GraphType = sec.ReadInt("CalledStationIDCheckComboConfigBase1");
            BytesSent = sec.ReadIntBoolOp("SessionStartCheckOperatorListConfigBase1");
            BytesReceived = sec.ReadIntBoolOp("MinimumConnectionCheckOperatorListConfigBase1");
        }

        public override object GetDocument()
        {
            // The chart column and its label come from GraphTypeFields[GraphType]. When group-by
            // is off, an empty group field name is passed.
            RasSessionUserStatisticsReport report = new RasSessionUserStatisticsReport(GraphTypeFields[GraphType].FieldName, GraphTypeFields[GraphType].DisplayName, GroupBy.Enabled ? GroupFields[GroupBy.Value].FieldName : String.Empty);
            // These names match the MinLogonTime and MaxLogoffTime columns of queryTemplate.
            report.MinTimeField = "MinLogonTime";
            report.MaxTimeField = "MaxLogoffTime";
            this.PrepareEventReport(report);
            return report;
        }

        public override string Query
        {
            get
            {
                string condition = String.Empty,
                    minMaxTable = String.Empty;

                // The text filters apply to the raw event columns: server to Computer, user to
                // Param1, port to Param2.
                condition = this.Server.AddCondition("ET_Events.Computer");
                condition += this.User.AddCondition("ET_Events.Param1");
                condition += this.Port.AddCondition("ET_Events.Param2");
                // This call must run here, because it also sets strTimeInterval, which Description
                // uses.
                minMaxTable = this.GetMinMaxQuery();

                this.OrderClauseField = String.Empty;

                // Only {0} (the session rows) and {1} (the HAVING clause) are filled here. The
                // doubled braces of queryTemplate survive this Format as {0}, {3}, {4} and {5}, so
                // the string passed with the condition to GenerateSimpleQuery still holds those
                // placeholders.
                return this.GenerateSimpleQuery(string.Format(queryTemplate, this.GetUnionQuery(), minMaxTable), condition);
            }
        }

        public override string Description
        {
            get
            {
                string result = String.Empty;

                result += this.Server.AddConditionDescription(String.Format(Resources.ServerX, Resources.ServerName));
                result += this.User.AddConditionDescription(String.Format(Resources.ServerX, Resources.UserName));
                result += this.Port.AddConditionDescription(String.Format(Resources.ServerX, Resources.PortName));
                // Both interval lines depend on IntervalToTake.Enabled. The time line uses
                // strTimeInterval, which is built from "1" and "30" when the threshold is 90
                // minutes.
                result += IntervalToTake.Enabled ? RtfHelper.GetBoolSectionDescription(m_FrequencyData[IntervalToTake.Value]) : String.Empty;
                result += IntervalToTake.Enabled ? RtfHelper.GetBoolSectionDescription(Resources.Time + " " + IntervalLength.Operator + strTimeInterval) : String.Empty;
                // The chart type is described whether or not any option is enabled.
                result += RtfHelper.GetBoolSectionDescription(string.Format(Resources.GraphTypeX, Resources.GraphType), GraphTypeFields[GraphType].DisplayName);
                result += BytesSent.AddConditionDescription(string.Format(Resources.ServerX, Resources.BytesSent), Resources.BytesSentKo);
                result += BytesReceived.AddConditionDescription(string.Format(Resources.ServerX, Resources.BytesReceived), Resources.BytesReceivedKo);

                // Only a non-empty list is wrapped under the title; the global descriptions are
                // added either way.
                if (result != String.Empty)
                    result = RtfHelper.GetSectionDescription(m_ConfigurationTitle, result);

                return this.AddEventGlobalDescriptions(result);
            }
        }

        #endregion

        #region Private methods

        private string GetMinMaxQuery()
        {

            // IntervalLength is in minutes. For 90 minutes, TotalHours is 1.5 (cast to 1) and
            // Minutes is 30; the resource format turns these into strTimeInterval, and TotalDays,
            // 0.0625, is the number the SQL compares with.
            System.TimeSpan ts = new System.TimeSpan(0, IntervalLength.Value, 0);
            strTimeInterval = string.Format(Resources.HeadlessTrimmedTimeSpan, Convert.ToString((int)ts.TotalHours), ts.Minutes.ToString());
            string result = string.Empty;

            // For a provider not listed here, result stays empty, so no HAVING clause is produced.
            switch (DatabaseHelper.SqlGenerator.GetDatabaseImplementation(this.m_DatabaseProvider, this.m_ConnectionString))
            {
                case DatabaseHelper.SqlGenerator.DbImplementation.MsSQL:
                    // The span runs from the earliest logon (logoff EventTime minus the session
                    // length) to the latest logoff. Index 0 of IntervalToTake is the working-day
                    // choice (see m_FrequencyData), so the day count is divided by 7.0/5 (integer
                    // division would make 7/5 one). The comma is replaced so that a culture with a
                    // decimal comma still yields a valid SQL number.
                    result = IntervalToTake.Enabled ? 
                                    string.Format(
                            @"DATEDIFF (day, MIN(ET_Events.EventTime - (INT(ET_Events.Param7)/60/24 + INT(ET_Events.Param8)/60/60/24)), MAX(ET_Events.EventTime)) {0} <{1} {2}",
                                        IntervalToTake.Value == 0 ? "/(7.0/5)" : string.Empty, 
                                        IntervalLength.Operator,
                                        ts.TotalDays.ToString().Replace(',', '.'))
                                    : String.Empty;
                    // The traffic thresholds apply to the raw Param9 and Param10 values and are
                    // joined to the interval test with AND.
                    DatabaseHelper.SqlGenerator.MergeWithAnd(ref result, this.BytesSent.AddCondition("Param9"));
                    DatabaseHelper.SqlGenerator.MergeWithAnd(ref result, this.BytesReceived.AddCondition("Param10"));
                    break;
                case DatabaseHelper.SqlGenerator.DbImplementation.Oracle:
                case DatabaseHelper.SqlGenerator.DbImplementation.SQLite:
                    // The same test as for MsSQL, with the session length rebuilt by casting. For
                    // example, Param7 = 1500 gives 1500/60/24 = 1 whole day plus a time of "1:0:"
                    // followed by Param8.
                    result = IntervalToTake.Enabled ? 
                                    string.Format(
                            @"DATEDIFF (day, MIN(ET_Events.EventTime - (CAST(CAST(ET_Events.Param7 as int) / 60 /24 as datetime) + CAST((CONVERT(varchar,(CAST(ET_Events.Param7 as int) / 60 % 24)) + ':' + CONVERT(varchar,(CAST(ET_Events.Param7 as int) % 60)) + ':' + ET_Events.Param8) as datetime ))), MAX(ET_Events.EventTime)) {0} <{1} {2}",
                                        IntervalToTake.Value == 0 ? "/(7.0/5)" : string.Empty, 
                                        IntervalLength.Operator,
                                        ts.TotalDays.ToString().Replace(',', '.'))
                                    : String.Empty;
                    // Here Param9 and Param10 are cast to float before the comparison.
                    DatabaseHelper.SqlGenerator.MergeWithAnd(ref result, this.BytesSent.AddCondition("CAST(Param9 as float)"));
                    DatabaseHelper.SqlGenerator.MergeWithAnd(ref result, this.BytesReceived.AddCondition("CAST(Param10 as float)"));
                    break;
                case DatabaseHelper.SqlGenerator.DbImplementation.MySql:
                    // The days from the group's first logon to its last logoff, and its traffic.
                    result = IntervalToTake.Enabled ?
                                    string.Format(
                            @"DATEDIFF(MAX(LogoffTime), MIN(LogonTime)) {0} {1} {2}",
                                        IntervalToTake.Value == 0 ? "/(7/5)" : string.Empty,
                                        IntervalLength.Operator,
                                        ts.TotalDays.ToString().Replace(',', '.'))
                                    : String.Empty;
                    // MySQL compares the group's summed traffic, through the field form of the
                    // condition, instead of the raw parameters. In MySQL, "/" yields a decimal, so
                    // 7/5 is 1.4.
                    DatabaseHelper.SqlGenerator.MergeWithAnd(ref result, this.BytesSent.AddFieldCondition("SUM(KoSend)"));
                    DatabaseHelper.SqlGenerator.MergeWithAnd(ref result, this.BytesReceived.AddFieldCondition("SUM(KoReceived)"));
                    break;
            }

            // An empty result gives no clause, so the {1} slot of queryTemplate stays blank.
            if (String.IsNullOrEmpty(result))
                return string.Empty;
            else
                return @"HAVING " + result;
        }

        private string GetUnionQuery()
        {
            string command = String.Empty;

            string queryBeginDate = String.Empty;

            string queryEndDate = String.Empty;

            string queryTimeCondition = String.Empty;

            switch (DatabaseHelper.SqlGenerator.GetDatabaseImplementation(this.m_DatabaseProvider, this.m_ConnectionString))
            {
                case DatabaseHelper.SqlGenerator.DbImplementation.MySql:
                    // The events between the period's bounds, or the first logon and the last
                    // logoff of all sessions where the period has no bound; Intervalle is that
                    // span in days.
                    queryBeginDate = this.BeginMode == 1 ? this.GetSqlTime(this.DateTimeBegin, DatabaseHelper.SqlGenerator.DateTimeImplementation.Specific) : "MinMaxTable.MinLogonTime";
                    queryEndDate = this.EndMode == 1 ? this.GetSqlTime(this.DateTimeEnd, DatabaseHelper.SqlGenerator.DateTimeImplementation.Specific) : "MinMaxTable.MaxLogoffTime";
                    // mySqlMinMaxTable is joined here in every case, even when both bounds are
                    // fixed dates.
                    command = string.Format(mySqlEventsQuery, queryBeginDate, queryEndDate, mySqlMinMaxTable);
                    break;

                // Any provider not matched by another case also takes this MsSQL form.
                case DatabaseHelper.SqlGenerator.DbImplementation.MsSQL:
                default:

                    // A mode of 1 means a fixed date from GetSqlTime. Otherwise the bound is
                    // MinMaxTable's first logon or last logoff.
                    queryBeginDate = string.Format(
                            @"Param7, Param8, Param9, Param10
                        {0}",
                                                    this.BeginMode == 1 ? this.GetSqlTime(this.DateTimeBegin) : @"AND ET_Events.EventTime >= MinMaxTable.MinLogonTime");


                    queryEndDate = string.Format(
                                    @"Param7, Param8, Param9, Param10
                        {0}",
                                                    this.EndMode == 1 ? this.GetSqlTime(this.DateTimeEnd) : @"AND ET_Events.EventTime <= MinMaxTable.MaxLogoffTime");

                    queryTimeCondition = string.Format(
                                            @"{0}
                        {1}", queryEndDate, queryBeginDate
                                                            );

                    // MinMaxTable is joined only when at least one bound is open (mode 0), because
                    // only then do the conditions refer to it.
                    command = string.Format(msSqlEventsQuery,
                        queryTimeCondition,
                        this.BeginMode == 0 || this.EndMode == 0 ? msSqlMinMaxTable : String.Empty);
                    break;

                case DatabaseHelper.SqlGenerator.DbImplementation.Oracle:
                case DatabaseHelper.SqlGenerator.DbImplementation.SQLite:

                    // Same layout as the MsSQL branch, using the column text of the Oracle and
                    // SQLite queries.
                    queryBeginDate = string.Format(
                            @"CONVERT(varchar,(CAST(ET_Events.Param7 as int) / 60 % 24)) + ':' + CONVERT(varchar,(CAST(ET_Events.Param7 as int) % 60)) + ':' + ET_Events.Param8), ET_Events.Param9, ET_Events.Param10
                        {0}",
                                                    this.BeginMode == 1 ? this.GetSqlTime(this.DateTimeBegin) : @"AND ET_Events.EventTime >= MinMaxTable.MinLogonTime");

                    queryEndDate = string.Format(
                                    @"CONVERT(varchar,(CAST(ET_Events.Param7 as int) / 60 % 24)) + ':' + CONVERT(varchar,(CAST(ET_Events.Param7 as int) % 60)) + ':' + ET_Events.Param8), ET_Events.Param9, ET_Events.Param10
                        {0}",
                                         this.EndMode == 1 ? this.GetSqlTime(this.DateTimeEnd) : @"AND ET_Events.EventTime <= MinMaxTable.MaxLogoffTime");

                    queryTimeCondition = string.Format(
                                            @"{0}
                        {1}", queryEndDate, queryBeginDate
                                                            );
                    // The same rule as for MsSQL decides whether MinMaxTable is joined.
                    command = string.Format(oracleEventsQuery,
                        queryTimeCondition,
                        this.BeginMode == 0 || this.EndMode == 0 ? oracleMinMaxTable : String.Empty);
                    break;
            }

            return command;
        }

        /// <summary>
        /// Groups the session rows by user, domain and Intervalle. Temps is in days: with
        /// Intervalle 14 and a total of 5 days, TempsMoyenJour is 5/(14*5/7) = 0.5 and
        /// TempsMoyenSemaine is 5/(14/7) = 2.5. Traffic sums are divided by 1024 twice.
        /// </summary>
        const string queryTemplate = @"
SELECT  DISTINCT {{0}} UserName, UserDomain
		, Intervalle
		, COUNT(OrderNb) as NbSession
		, SUM(Temps) as TotalTempsSession
		, (SUM(Temps) / COUNT(OrderNb)) As TempsMoyenSession
		, SUM(Temps)/(Intervalle*5/7) as TempsMoyenJour
		, (SUM(Temps)/(Intervalle/7)) as TempsMoyenSemaine
		, SUM(KoSend/1024/1024) as KoSend1, SUM(KoReceived/1024/1024) as KoReceived1
        , MIN(LogonTime) as MinLogonTime, MAX(LogoffTime) as MaxLogoffTime

FROM ( 
		{0}  
        {{3}}
        {{4}}
	) as DerivTable  
GROUP BY {{0}} UserName, UserDomain, Intervalle 
{1}
{{5}}
";

        /// <summary>
        /// First logon and last logoff over all matching events, where the logon time is EventTime
        /// minus the session length. Param7 is treated as minutes and Param8 as seconds, both
        /// divided down to days.
        /// </summary>
        const string msSqlMinMaxTable = @"
              , (SELECT MIN(ET_Events.EventTime - (INT(ET_Events.Param7)/60/24 + INT(ET_Events.Param8)/60/60/24))  as MinLogonTime,
                        MAX(ET_Events.EventTime) as MaxLogoffTime FROM ET_Events WHERE Source = 'RemoteAccess' AND EventId IN (20048, 20194)) as MinMaxTable
";

        /// <summary>
        /// One row per matching event. For example, Param7 = 90 and Param8 = 30 give Temps =
        /// 90/60/24 + 30/86400, about 0.0628 days, which is subtracted from the logoff time to get
        /// LogonTime. {0} receives the time-condition text and {1} the MinMaxTable join.
        /// </summary>
        const string msSqlEventsQuery = @"
		SELECT (ET_Events.EventTime - (INT(ET_Events.Param7)/60/24 + INT(ET_Events.Param8)/60/60/24))  as LogonTime,
		ET_Events.EventTime as LogoffTime, ET_Events.EventTime as OrderNb,
		ET_Events.Computer as UserDomain, ET_Events.Param1 as UserName, ET_Events.Param2 as Port,
		INT(ET_Events.Param9) As KoSend, INT(ET_Events.Param10) As KoReceived,
		(INT(ET_Events.Param7)/60/24 + INT(ET_Events.Param8)/60/60/24)  as Temps
        {0}
		FROM ET_Events 
        {1}
        WHERE ET_Events.Source = 'RemoteAccess'
		AND ET_Events.EventId IN (20048, 20194)
";

        /// <summary>
        /// The first logon and the last logoff of all remote access sessions, in MySQL.
        /// </summary>
        const string mySqlMinMaxTable = @"
              , (SELECT MIN(ET_Events.EventTime - INTERVAL (CAST(ET_Events.Param7 AS SIGNED) * 60 + CAST(ET_Events.Param8 AS SIGNED)) SECOND) as MinLogonTime,
                        MAX(ET_Events.EventTime) as MaxLogoffTime FROM ET_Events WHERE Source = 'RemoteAccess' AND EventId IN (20048, 20194)) as MinMaxTable
";

        /// <summary>
        /// The sessions in MySQL, as msSqlEventsQuery gives them: {0} and {1} the first and last
        /// time of the span, {2} MinMaxTable. Temps is the session length in days.
        /// </summary>
        const string mySqlEventsQuery = @"
		SELECT ET_Events.EventTime - INTERVAL (CAST(ET_Events.Param7 AS SIGNED) * 60 + CAST(ET_Events.Param8 AS SIGNED)) SECOND as LogonTime,
		ET_Events.EventTime as LogoffTime, ET_Events.EventTime as OrderNb,
		ET_Events.Computer as UserDomain, ET_Events.Param1 as UserName, ET_Events.Param2 as Port,
		CAST(ET_Events.Param9 AS SIGNED) As KoSend, CAST(ET_Events.Param10 AS SIGNED) As KoReceived,
		(CAST(ET_Events.Param7 AS SIGNED) * 60 + CAST(ET_Events.Param8 AS SIGNED)) / 86400 as Temps,
		DATEDIFF({1}, {0}) as Intervalle
		FROM ET_Events
        {2}
        WHERE ET_Events.Source = 'RemoteAccess'
		AND ET_Events.EventId IN (20048, 20194)
		AND ET_Events.EventTime >= {0} AND ET_Events.EventTime <= {1}
";

        /// <summary>
        /// Same result as msSqlMinMaxTable, with the session length rebuilt as a whole-day datetime
        /// plus an h:m:s time, as in oracleEventsQuery.
        /// </summary>
        const string oracleMinMaxTable = @"
              , (SELECT MIN(ET_Events.EventTime - (CAST(CAST(ET_Events.Param7 as int) / 60 /24 as datetime) + CAST((CONVERT(varchar,(CAST(ET_Events.Param7 as int) / 60 % 24)) + ':' + CONVERT(varchar,(CAST(ET_Events.Param7 as int) % 60)) + ':' + ET_Events.Param8) as datetime )))  as MinLogonTime,
                        MAX(ET_Events.EventTime) as MaxLogoffTime FROM ET_Events WHERE Source = 'RemoteAccess' AND EventId IN (20048, 20194)) as MinMaxTable
";

        /// <summary>
        /// Temps converts the rebuilt datetime to a float day count. For example, Param7 = 1500 and
        /// Param8 = 30 give 1 day plus 1:0:30, about 1.042 days.
        /// </summary>
        const string oracleEventsQuery = @"
		SELECT ET_Events.EventTime - (CAST(CAST(ET_Events.Param7 as int) / 60 /24 as datetime) + CAST((CONVERT(varchar,(CAST(ET_Events.Param7 as int) / 60 % 24)) + ':' + CONVERT(varchar,(CAST(ET_Events.Param7 as int) % 60)) + ':' + ET_Events.Param8) as datetime ))  as LogonTime,
		ET_Events.EventTime as LogoffTime, ET_Events.EventTime as OrderNb,
		ET_Events.Computer as UserDomain, ET_Events.Param1 as UserName, ET_Events.Param2 as Port,
		CAST(ET_Events.Param9 as float) As KoSend, CAST(ET_Events.Param10 as float) As KoReceived,
		CONVERT(float, (CAST(CAST(ET_Events.Param7 as int) / 60 /24 as datetime) + CAST((CONVERT(varchar,(CAST(ET_Events.Param7 as int) / 60 % 24)) + ':' + CONVERT(varchar,(CAST(ET_Events.Param7 as int) % 60)) + ':' + ET_Events.Param8) as datetime ))) as Temps
        {0}
		FROM ET_Events 
        {1}
        WHERE ET_Events.Source = 'RemoteAccess'
		AND ET_Events.EventId IN (20048, 20194)
";
        #endregion
    }
}
