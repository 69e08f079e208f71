namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
	/// <summary>
	/// Internal names of this library's folders; the configurations' display attributes name the
	/// same folders.
	/// </summary>
	public static class EventReportsFolders
	{
		public const string Reports = "Reports";
		public const string Tables = "Tables";
		public const string EventReports = "EventReports";
		public const string EventTables = "EventTables";
		public const string PrintReports = "EventReportsPrint";
		public const string Connections = "EventReportsSession";
	}
}
