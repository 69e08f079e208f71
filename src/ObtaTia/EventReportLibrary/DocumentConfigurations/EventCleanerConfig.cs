namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
	/// <summary>
	/// The event cleanup as the navigation tree lists it, among the event tables.
	/// </summary>
	[Localization.LocalizedDisplay("EventCleanerConfig_Title", EventReportsFolders.EventTables, 0)]
	public class EventCleanerConfig : EventCleanup.EventCleanerConfigBase
	{
	}
}
