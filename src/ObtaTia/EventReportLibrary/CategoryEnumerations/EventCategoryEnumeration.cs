using ObtaTia.EventReportLibrary.DocumentConfigurations;

namespace ObtaTia.EventReportLibrary.CategoryEnumerations
{
	/// <summary>
	/// The event classification: its name is the folder the event folders hang under, and each
	/// category is the icon index of its folder.
	/// </summary>
	public static class EventCategoryEnumeration
	{
		public static class EventClassification
		{
			public const string EnumerationName = EventReportsFolders.Reports;
		}

		public const int EventReports = 0;
		public const int EventTables = 1;
		public const int PrintReports = 2;
		public const int Connections = 3;
	}
}
