namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
	using System.Xml;

	using ObtaTia.DocumentLibrary;
	using ObtaTia.DocumentLibrary.DatabaseHelper;
	using ObtaTia.EventReportLibrary.Reports;
	using ObtaTia.EventReportLibrary.Properties;
	using ObtaTia.EventReportLibrary.ConfigurationSections;
	using ObtaTia.DocumentConfigurations;
	using global::Localization;

	/// <summary>
	/// Remote access session totals per period (day, week, month or year, as the page's
	/// reporting period lists them) of the disconnect events: session time and traffic.
	/// </summary>
	[LocalizedDisplay("RasSessionStatisticsConfig_Title", EventReportsFolders.Connections, 3)]
	public class RasSessionStatisticsConfig : EventLogReportConfiguration
	{
		/// <summary>
		/// {0} the period of an event; {{0}}, {{3}} and {{5}} stay for GenerateSimpleQuery.
		/// Param7 and Param8 are the minutes and seconds of the session, Param9 and Param10 its
		/// bytes sent and received; lengths are in days, traffic in MB.
		/// </summary>
		private const string QueryFormat = @"
SELECT {{0}}{0} as LastEventtime, MIN(EventTime) as FirstEventtime, MAX(EventTime) as Eventtime,
SUM({1} * 60 + {2}) / 86400E0 as EventLength, SUM({1} * 60 + {2}) / 86400E0 as LastEventLength,
SUM({3}) / 1048576 as EventBytesSent, SUM({4}) / 1048576 as EventBytesReceived
FROM ET_Events
WHERE Source = 'RemoteAccess'
AND EventId IN (20048, 20194)
{{3}}
GROUP BY {{0}}{0}
{{5}}
";

		/// <summary>
		/// The period of an event, by the index of the page's reporting period.
		/// </summary>
		private static readonly string[] PeriodFields = { "CAST(EventTime AS DATE)", "WEEK(EventTime)", "MONTH(EventTime)", "YEAR(EventTime)" };

		private readonly string configSectionString = Resources.Configuration;

		TypeBoolString fServerName;
		TypeBoolOp<string> fUserName;
		TypeBoolOp<int> fSessionLength;
		int fDisplayBy;

		private SortGroupField[] sortGroupFields =
		{
			new SortGroupField(Resources.ServerName, "Computer", true, null, null, true),
			new SortGroupField(Resources.UserName, "Param1", true, null, null, true)
		};

		public override SortGroupField[] GroupFields
		{
			get { return sortGroupFields; }
		}

		protected override void AddPages()
		{
			AddPage("RasSessionStatisticsSection", this.configSectionString, typeof(RasSessionStatisticsSection));
			base.AddPages();
		}

		public override void Load(XmlDocument configuration)
		{
			base.Load(configuration);
			XmlSection section = GetSection("RasSessionStatisticsSection");
			fServerName = section.ReadStringBoolEx("cbServerName", null);
			// The user name list keeps its operator beside its value.
			TypeBoolString userName = section.ReadStringBoolEx("userNameOperatorList", null);
			fUserName = new TypeBoolOp<string>(userName.Enabled, userName.Value, section.ReadString("userNameOperatorList/Operator", null));
			fSessionLength = section.ReadIntBoolOp("SessionDurationList", 0);
			fDisplayBy = section.ReadInt("cbReportingPer", 0);
		}

		public override object GetDocument()
		{
			RasSessionStatisticsReport report = new RasSessionStatisticsReport(GroupBy.Enabled ? GroupFields[GroupBy.Value].FieldName : string.Empty,
				fDisplayBy, m_ConnectionString, m_DatabaseProvider, Query);
			report.MinTimeField = "FirstEventtime";
			report.MaxTimeField = "Eventtime";
			PrepareEventReport(report);
			return report;
		}

		public override string Query
		{
			get
			{
				string condition = fServerName.AddCondition("Computer");
				condition += fUserName.AddCondition("Param1");
				// The session length in whole minutes, as the page gives it.
				condition += fSessionLength.AddCondition(string.Format(m_DatabaseImplementation.SqlIntegerDivision,
					string.Format("({0} * 60 + {1})", GetSqlCast("Param7", "int"), GetSqlCast("Param8", "int")), 60));
				OrderClauseField = "LastEventtime";
				return GenerateSimpleQuery(string.Format(QueryFormat, PeriodFields[fDisplayBy],
					GetSqlCast("Param7", "int"), GetSqlCast("Param8", "int"), GetSqlCast("Param9", "int"), GetSqlCast("Param10", "int")), condition);
			}
		}

		public override string Description
		{
			get
			{
				string residualResult = string.Empty;
				residualResult += ((TypeBool<string>)fServerName).AddConditionDescription(string.Format("{0} = {{0}}", Resources.ServerName));
				residualResult += ((TypeBool<string>)fUserName).AddConditionDescription(string.Format("{0} {{0}}", Resources.UserName));
				residualResult += fSessionLength.AddConditionDescription(Resources.SessionLength, "{0} {{0}}");
				residualResult += RtfHelper.GetBoolSectionDescription(Resources.DisplayBy + ":", EventReports.EventReportColumns.PeriodNames[fDisplayBy]);
				residualResult = RtfHelper.GetSectionDescription(this.configSectionString, residualResult);
				return AddEventGlobalDescriptions(residualResult);
			}
		}
	}
}
