namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
	using System.Xml;

	using ObtaTia.DocumentLibrary;
	using ObtaTia.EventReportLibrary.Reports;
	using ObtaTia.EventReportLibrary.Properties;
	using ObtaTia.EventReportLibrary.ConfigurationSections;
	using ObtaTia.DocumentConfigurations;
	using global::Localization;

	/// <summary>
	/// The service errors of the Service Control Manager, counted by service and kind.
	/// </summary>
	[LocalizedDisplay("ServiceErrorsConfig_Title", "EventReports", 3)]
	public class ServiceErrorsConfig : EventLogReportConfiguration
	{
		/// <summary>
		/// {0} the event ids. The time-out events (7009, 7011) name the service in Param2, the
		/// others in Param1; the error code is that of the stops with an error (7023, 7024).
		/// </summary>
		private const string QueryFormat = @"
SELECT {{0}}ServiceName, MAX(ErrorCode) as ErrorCode,
SUM(CASE WHEN EventID = 7000 THEN 1 ELSE 0 END) as FailedToStart,
SUM(CASE WHEN EventID = 7022 THEN 1 ELSE 0 END) as HungOnStarting,
SUM(CASE WHEN EventID IN (7023, 7024) THEN 1 ELSE 0 END) as StopWithError,
SUM(CASE WHEN EventID = 7034 THEN 1 ELSE 0 END) as Crash,
SUM(CASE WHEN EventID IN (7009, 7011) THEN 1 ELSE 0 END) as TimeOut,
SUM(CASE WHEN EventID IN (7031, 7032) THEN 1 ELSE 0 END) as CorrectiveAction,
MIN(EventTime) as FirstTime, MAX(EventTime) as LastTime
FROM (SELECT Computer, EventID, EventTime,
	CASE WHEN EventID IN (7009, 7011) THEN Param2 ELSE Param1 END as ServiceName,
	CASE WHEN EventID IN (7023, 7024) THEN Param2 END as ErrorCode
	FROM ET_Events
	WHERE Source = 'Service Control Manager'
	AND EventID IN ({0})
	{{3}}
) as ServiceEvents
GROUP BY {{0}}ServiceName
{{5}}
";

		/// <summary>
		/// The stops of each entry of the page's stop list; with none chosen, every error.
		/// </summary>
		private static readonly string[] StopEventIds = { "7034, 7031, 7024", "7034", "7031", "7024", "7036" };
		private const string ErrorEventIds = "7000, 7009, 7011, 7022, 7023, 7024, 7031, 7032, 7034";

		private readonly string configSectionString = Resources.Configuration;

		TypeBoolString fServiceName;
		TypeBool<int> fStopKind;

		private SortGroupField[] sortGroupFields =
		{
			new SortGroupField(Resources.ServerName, "Computer", true, null, null, true)
		};

		public override SortGroupField[] GroupFields
		{
			get { return sortGroupFields; }
		}

		protected override void AddPages()
		{
			AddPage("ServiceErrorsSection", this.configSectionString, typeof(ServiceErrorsSection));
			base.AddPages();
		}

		public override void Load(XmlDocument configuration)
		{
			base.Load(configuration);
			XmlSection section = GetSection("ServiceErrorsSection");
			fServiceName = section.ReadStringBoolEx("ctlServiceStopFilter", null);
			fStopKind = section.ReadIndexBool("ctlStopFiltered", 0);
		}

		public override object GetDocument()
		{
			ServiceErrorsReport report = new ServiceErrorsReport();
			report.MinTimeField = "FirstTime";
			report.MaxTimeField = "LastTime";
			PrepareEventReport(report);
			return report;
		}

		public override string Query
		{
			get
			{
				string eventIds = fStopKind.Enabled && fStopKind.Value >= 0 && fStopKind.Value < StopEventIds.Length ? StopEventIds[fStopKind.Value] : ErrorEventIds;
				OrderClauseField = "ServiceName";
				return GenerateSimpleQuery(string.Format(QueryFormat, eventIds),
					fServiceName.AddCondition("CASE WHEN EventID IN (7009, 7011) THEN Param2 ELSE Param1 END"));
			}
		}

		public override string Description
		{
			get
			{
				string residualResult = ((TypeBool<string>)fServiceName).AddConditionDescription(string.Format("{0} = {{0}}", Resources.ServiceName));
				if (residualResult != string.Empty)
					residualResult = RtfHelper.GetSectionDescription(this.configSectionString, residualResult);
				return AddEventGlobalDescriptions(residualResult);
			}
		}
	}
}
