namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
	using System.Xml;
	using System.Resources;

	using ObtaTia.DocumentLibrary;
	using ObtaTia.EventReportLibrary;
	using ObtaTia.EventReportLibrary.Reports;
	using ObtaTia.EventReportLibrary.Properties;
	using ObtaTia.EventReportLibrary.ConfigurationSections;
	using ObtaTia.DocumentConfigurations;
	using ObtaTia.DocumentLibrary.DatabaseHelper;
	using DevExpress.XtraReports.UI;
	using global::Localization;

	[LocalizedDisplay("RasSessionHistoryConfig_Title", EventReportsFolders.Connections, 1)]
	public class RasSessionHistoryConfig : EventLogReportConfiguration
	{
		#region Constants
		/// <summary>
		/// {0} takes the inner query and {1} the DateStart expression. The doubled braces survive
		/// formatting as {5}, a placeholder left for GenerateSimpleQuery to fill.
		/// </summary>
		private const string QueryFormat = @"
SELECT {1} as DateStart, VPNTable.DateStop, VPNTable.Computer1, VPNTable.UserName, VPNTable.Port, VPNTable.MinuteStart, 
       VPNTable.SecondStart, VPNTable.KoSend, VPNTable.KoReceived, VPNTable.TempsStart, VPNTable.EventRef
FROM (
{0}
) as VPNTable
{{5}}
";
		/// <summary>
		/// {0} takes the open-session UNION block, which is empty unless fLogonWithoutLogoff is
		/// set. {1} is the DateStart expression, and {2} and {3} are the sent and received byte
		/// columns. {{3}} and {{4}} stay as {3} and {4} for GenerateSimpleQuery. Dividing twice by
		/// 1024 gives MB, e.g. 3145728 bytes gives 3.
		/// </summary>
		private const string DateStartQueryFormat = @"
SELECT {1}  as DateStart,
EventTime as DateStop, Computer as Computer1,
Param1 as UserName, Param2 as Port,  Param7 as MinuteStart, Param8 as SecondStart, (Param7 + ':' + Param8) as TempsStart,
{2}/1024/1024 as KoSend, {3}/1024/1024 as KoReceived, Ref as EventRef
FROM ET_Events
WHERE Source = 'RemoteAccess'
AND EventId IN (20048, 20194)
{{3}}
{{4}}

{0}
";
		/// <summary>
		/// Finds logons (20142) on a port that come after that port's last disconnect (20048 or
		/// 20194), so sessions still open show up. Their traffic columns are NULL because no
		/// disconnect event carries them. UNION, not UNION ALL, drops duplicate rows.
		/// </summary>
		private const string SubDateStartQueryFormat = @"
UNION

SELECT {0} as DateStart, ET_Events.EventTime as DateStop, ET_Events.Computer as Computer1, 
ET_Events.Param1 as UserName, ET_Events.Param2 as Port, NULL as MinuteStart, NULL as SecondStart, NULL as TempsStart,
NULL as KoSend, NULL as KoReceived, ET_Events.Ref as EventRef
FROM ET_Events,
	(SELECT Param2 AS Port, Max(EventTime) AS LastDiconnectTime  
	 FROM ET_Events WHERE Source = 'RemoteAccess' AND EventId IN (20048, 20194) GROUP by Param2
	) as LastDisconnection
WHERE ET_Events.Source = 'RemoteAccess' 
AND ET_Events.EventId = 20142
AND ET_Events.Param2 = LastDisconnection.Port 
AND ET_Events.EventTime > LastDisconnection.LastDiconnectTime
{{3}}
{{4}}
";
		#endregion

		#region Event

		#region Params

		/// <summary>
		/// Sorting and grouping use the column aliases of the outer query, Computer1, UserName and
		/// Port, so these names must match the SELECT aliases.
		/// </summary>
		public override SortGroupField[] GroupFields
		{
			get { return sortGroupFields; }
		}

		#endregion

		#endregion

		#region Fields and Properties

		#region Fields & Properties
		private readonly string configSectionString = Resources.Configuration;

		TypeBoolString fServerName; //for host
		TypeBoolString fUserName;
		TypeBoolString fPortName; //string as ServerName
		bool fLogonWithoutLogoff;
		TypeBoolOp<int> fBytesSent;
		TypeBoolOp<int> fBytesReceived;
		TypeBoolOp<int> fSessionLength;
		//sorting params
		private SortGroupField[] sortGroupFields =
		{
			new SortGroupField(Resources.ServerName, "Computer1", true, null, null, true),
			new SortGroupField(Resources.UserName, "UserName", true, null, null, true),
			new SortGroupField(Resources.PortName, "Port", true, null, null, true)
		};
		#endregion

		#endregion

		#region Methods
		protected override void AddPages()
		{
			// This report's own page is added before the pages from the base class.
			AddPage(Resources.RasSessionHistory, this.configSectionString, typeof(RasSessionHistorySection));

			base.AddPages();
		}

		/// <summary>
		/// Load Configuration from XML
		/// </summary>
		/// <param name="configuration">Config XML</param>
		public override void Load(XmlDocument configuration)
		{
			base.Load(configuration);
			// Missing keys fall back to the defaults given here: null strings, no open-session
			// filter, and Equal comparisons.
			XmlSection section = GetSection(RasSessionHistorySection.SectionName);
			fServerName = section.ReadStringBoolEx(RasSessionHistorySection.ServerNameItem.Name, null);//for host
			fUserName = section.ReadStringBoolEx(RasSessionHistorySection.UserNameItem.Name, null);
			fPortName = section.ReadStringBoolEx(RasSessionHistorySection.PortNameItem.Name, null);
			fLogonWithoutLogoff = section.ReadBool(RasSessionHistorySection.LogonWithoutLogoffItem.Name, false);
			fBytesSent = section.ReadIntBoolOp(RasSessionHistorySection.BytesSentItem.Name, BytesCountCompareTypeEnum.Equal);
			fBytesReceived = section.ReadIntBoolOp(RasSessionHistorySection.BytesReceivedItem.Name, BytesCountCompareTypeEnum.Equal);
			fSessionLength = section.ReadIntBoolOp(RasSessionHistorySection.SessionLengthItem.Name, BytesCountCompareTypeEnum.Equal);
		}

		public override object GetDocument()
		{
			RasSessionHistoryReport report = new RasSessionHistoryReport();

			// Both fields are set before PrepareEventReport runs.
			report.MinTimeField = "DateStart";
			report.MaxTimeField = "DateStop";

			PrepareEventReport(report);

			return report;
		}

		/// <summary>
		/// Returns SQL query string
		/// </summary>
		public override string Query
		{
			get
			{
				string innerWhereClause = string.Empty;
				string resultQuery = string.Empty;

				//Generating inner query
				innerWhereClause = fServerName.AddCondition("Computer"); //for computer name//for host
				innerWhereClause += fUserName.AddCondition("Param1");
				innerWhereClause += fPortName.AddCondition("Param2");
				// Param7 and Param8 are the minutes and seconds of the session. The division keeps
				// the whole part on every database, e.g. 119 seconds counts as 1 minute.
				innerWhereClause += fSessionLength.AddCondition(//converting time to minutes
					string.Format(m_DatabaseImplementation.SqlIntegerDivision, string.Format("({0} * 60 + {1})", GetSqlCast("Param7", "int"), GetSqlCast("Param8", "int")), 60));
				// 1048576 = 1024 * 1024. The division keeps the whole part, so 1500000 bytes counts
				// as 1 MB.
				innerWhereClause += fBytesSent.AddCondition(//converting bytes to Mb
					string.Format(m_DatabaseImplementation.SqlIntegerDivision, "(" + GetSqlCast("Param9", "int") + ")", 1048576));
				innerWhereClause += fBytesReceived.AddCondition(//converting bytes to Mb
					string.Format(m_DatabaseImplementation.SqlIntegerDivision, "(" + GetSqlCast("Param10", "int") + ")", 1048576));

				// main query
				resultQuery = string.Format(DateStartQueryFormat,
					fLogonWithoutLogoff ? string.Format(SubDateStartQueryFormat, getOuterQueryPartForSubQuery()) : string.Empty,
					getOuterQueryPartForQuery(),
					GetSqlCast("Param9", "int"),//converting bytes to Mb
					GetSqlCast("Param10", "int")); //converting bytes to Mb
				// Rows are ordered by session end time, taken from the DateStop alias.
				OrderClauseField = "DateStop";
				//adding inner query to main query
				resultQuery = GenerateSimpleQuery(resultQuery, innerWhereClause);

				//adding style query to main query
				return GenerateSimpleQuery(string.Format(QueryFormat, resultQuery, getStyleConversionQuery()), string.Empty);
			}
		}
		/// <summary>
		/// Returns Filter description
		/// </summary>
		public override string Description
		{
			get
			{
				string residualResult = string.Empty;

				// The cast selects the TypeBool<string> overload, which takes only a format. The
				// doubled braces leave {0} for the filter value.
				residualResult += ((TypeBool<string>)fServerName).AddConditionDescription(string.Format("{0} = {{0}}", Resources.ServerName));//for host
				residualResult += ((TypeBool<string>)fUserName).AddConditionDescription(string.Format("{0} = {{0}}", Resources.UserName));
				residualResult += ((TypeBool<string>)fPortName).AddConditionDescription(string.Format("{0} = {{0}}", Resources.PortName));
				residualResult += fLogonWithoutLogoff ? RtfHelper.GetBoolSectionDescription(Resources.LogonWithoutLogoff) : string.Empty;
				residualResult += fBytesSent.AddConditionDescription(Resources.BytesSent, "{0} = {{0}}");
				residualResult += fBytesReceived.AddConditionDescription(Resources.BytesReceived, "{0} = {{0}}");
				residualResult += fSessionLength.AddConditionDescription(Resources.SessionLength, "{0} = {{0}}");

				// With no active filter the section header is left out, and only the global event
				// descriptions are returned.
				if (residualResult != string.Empty)
					residualResult = RtfHelper.GetSectionDescription(this.configSectionString, residualResult);

				return AddEventGlobalDescriptions(residualResult);
			}
		}

		#region Helper Methods

		/// <summary>
		/// Gets end date for query
		/// </summary>
		/// <returns></returns>
		private string getStyleConversionQuery()
		{
			string result;
			switch (SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString))
			{
				case SqlGenerator.DbImplementation.SqlServer:
					// On SQL Server ConnectionTime is divided by 1000 before the cast. The other
					// databases but MySQL cast it unchanged.
					result = "V_ET_IncomingConnections.DateStart + cast(V_ET_IncomingConnections.ConnectionTime / 1000 as datetime)";
					break;
				case SqlGenerator.DbImplementation.MySql:
					// The start of the session: its end less its minutes and seconds; a session
					// still open keeps the start of the inner query.
					result = "COALESCE(VPNTable.DateStop - INTERVAL (VPNTable.MinuteStart * 60 + VPNTable.SecondStart) SECOND, VPNTable.DateStart)";
					break;
				default:
					result = "V_ET_IncomingConnections.DateStart + cast(V_ET_IncomingConnections.ConnectionTime as datetime)";
					break;
			}
			return result;
		}

		/// <summary>
		/// get parameters for outer query
		/// </summary>
		/// <returns></returns>
		private string getOuterQueryPartForQuery()
		{
			string result;

			switch (SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString))
			{
				case SqlGenerator.DbImplementation.Oracle:
					result = "cast('2006/11/25 15:43.0123456' as datetime2)";
					break;
				case SqlGenerator.DbImplementation.MySql:
					result = "STR_TO_DATE(Param7, '%i:%s.%f')";
					break;
				default:
					result = "'2006/11/25 15:43.0123456'";
					break;
			}
			return result;
		}

		/// <summary>
		/// get parameters for outer query
		/// </summary>
		/// <returns></returns>
		private string getOuterQueryPartForSubQuery()
		{
			string result;

			switch (SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString))
			{
				// SQL Server takes the latest disconnect time here and MySQL the logon time. Every
				// other database uses a fixed literal.
				case SqlGenerator.DbImplementation.SqlServer:
					result =
						"Max(V_ET_RemoteAccessClientDisconnect.EventTime)";
					break;
				case SqlGenerator.DbImplementation.MySql:
					result = "ET_Events.EventTime";
					break;
				default:
					result =
						"cast('2006/11/25 15:43.0123456' as datetime2)";
					break;
			}
			return result;
		}
		#endregion

		#endregion
	}
}
