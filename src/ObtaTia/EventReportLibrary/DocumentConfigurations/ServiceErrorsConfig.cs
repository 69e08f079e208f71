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
	/// The service errors of the Service Control Manager, counted by service and kind.
	/// </summary>
	[LocalizedDisplay("ServiceErrorsConfig_Title", EventReportsFolders.EventReports, 3)]
	public class ServiceErrorsConfig : EventLogReportConfiguration
	{
		/// <summary>
		/// {0} the condition on the events. The time-out events (7009, 7011) name the service in
		/// Param2, the others in Param1; the error code is that of the stops with an error (7023,
		/// 7024); 7036 gives the state the service entered in Param2. The internal starts have
		/// ids below those of the Service Control Manager's own events.
		/// </summary>
		private const string QueryFormat = @"
SELECT {{0}}ServiceName, MAX(ErrorCode) as ErrorCode,
SUM(CASE WHEN EventID = 7000 THEN 1 ELSE 0 END) as FailedToStart,
SUM(CASE WHEN EventID = 7022 THEN 1 ELSE 0 END) as HungOnStarting,
SUM(CASE WHEN EventID IN (7023, 7024) THEN 1 ELSE 0 END) as StopWithError,
SUM(CASE WHEN EventID = 7034 THEN 1 ELSE 0 END) as Crash,
SUM(CASE WHEN EventID IN (7009, 7011) THEN 1 ELSE 0 END) as TimeOut,
SUM(CASE WHEN EventID IN (7031, 7032) THEN 1 ELSE 0 END) as CorrectiveAction,
SUM(CASE WHEN EventID = 7036 AND State = 'running' OR EventID < 7000 THEN 1 ELSE 0 END) as Started,
SUM(CASE WHEN EventID = 7036 AND State = 'stopped' THEN 1 ELSE 0 END) as Stopped,
MIN(EventTime) as FirstTime, MAX(EventTime) as LastTime
FROM (SELECT Computer, EventID, EventTime,
	CASE WHEN EventID IN (7009, 7011) THEN Param2 ELSE Param1 END as ServiceName,
	CASE WHEN EventID IN (7023, 7024) THEN Param2 END as ErrorCode, Param2 as State
	FROM ET_Events
	WHERE Source = 'Service Control Manager'
	AND ({0})
	{{3}}
) as ServiceEvents
GROUP BY {{0}}ServiceName
{{5}}
";

		/// <summary>
		/// The events of each entry of the page's lists of stops and internal starts, and of its
		/// starts; with no kind chosen, every error.
		/// </summary>
		private static readonly string[] StopEvents = { "EventID IN (7034, 7031, 7024)", "EventID = 7034", "EventID = 7031", "EventID = 7024", "EventID = 7036 AND Param2 = 'stopped'" };
		private static readonly string[] InternalStartEvents = { "EventID IN (1000, 1001, 1002, 4099, 4101)", "EventID IN (4097, 4098)", "EventID IN (InternalStartFilter)" };
		private const string StartEvents = "EventID = 7036 AND Param2 = 'running'";
		private const string ErrorEvents = "EventID IN (7000, 7009, 7011, 7022, 7023, 7024, 7031, 7032, 7034)";
		private const string ServiceNameField = "CASE WHEN EventID IN (7009, 7011) THEN Param2 ELSE Param1 END";

		private readonly string configSectionString = Resources.Configuration;

		TypeBoolString fServiceName;
		TypeBoolString fStartServiceName;
		TypeBool<int> fStopKind;
		TypeBool<int> fStartKind;
		TypeBool<int> fInternalStart;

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
			fStartServiceName = section.ReadStringBoolEx("ctlServiceStartFilter", null);
			fStopKind = section.ReadIndexBool("ctlStopFiltered", 0);
			fStartKind = section.ReadIndexBool("ctlStartFiltered", 0);
			fInternalStart = section.ReadIndexBool("ctlInternalStart", 0);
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
				// The stops and errors are those of the service of the stops, the starts those
				// of the service of the starts.
				string starts = fStartKind.Enabled ? StartEvents : string.Empty;
				if (fInternalStart.Enabled && fInternalStart.Value >= 0 && fInternalStart.Value < InternalStartEvents.Length)
				{
					SqlGenerator.MergeWithOr(ref starts, InternalStartEvents[fInternalStart.Value]);
				}
				string stops = fStopKind.Enabled && fStopKind.Value >= 0 && fStopKind.Value < StopEvents.Length ? StopEvents[fStopKind.Value]
					: starts == string.Empty ? ErrorEvents : string.Empty;
				string events = stops == string.Empty ? string.Empty : "(" + stops + fServiceName.AddCondition(ServiceNameField) + ")";
				if (starts != string.Empty)
				{
					SqlGenerator.MergeWithOr(ref events, "((" + starts + ")" + fStartServiceName.AddCondition(ServiceNameField) + ")");
				}
				OrderClauseField = "ServiceName";
				return GenerateSimpleQuery(string.Format(QueryFormat, events));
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
