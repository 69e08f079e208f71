/*
 * Declares the fixed set of six event report folders, each pairing a folder identifier with a
 * caption from the strongly typed resources. FolderEnumeration consumers read them through the
 * overridden Folders property, which returns this instance's array in declaration order.
 */
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.EventReportLibrary;
namespace ObtaTia.EventReportLibrary.DocumentConfigurations
{
	public class EventReportsFolderEnumeration : FolderEnumeration
	{
		/// <summary>
		/// Built when each instance is constructed, so the captions follow the resource culture at
		/// that moment. Reports passes null where the last four pass the event classification
		/// enumeration name, and Tables omits both the category arguments and the trailing integer.
		/// </summary>
		private FolderDefinition[] folders = new FolderDefinition[]
		{
			new FolderDefinition(EventReportLibrary.DocumentConfigurations.EventReportsFolders.Reports, Properties.Resources.Reports, null, 7),
			new FolderDefinition(EventReportLibrary.DocumentConfigurations.EventReportsFolders.Tables, Properties.Resources.Tables),
			new FolderDefinition(EventReportLibrary.DocumentConfigurations.EventReportsFolders.EventReports, Properties.Resources.EventReports,
																							EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.EventClassification.EnumerationName,
																							EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.EventReports,
																							3),
			new FolderDefinition(EventReportLibrary.DocumentConfigurations.EventReportsFolders.EventTables, Properties.Resources.EventTables,
                                                                            EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.EventClassification.EnumerationName,
                                                                            EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.EventTables,
                                                                            14),
			new FolderDefinition(EventReportLibrary.DocumentConfigurations.EventReportsFolders.PrintReports, Properties.Resources.Print,
																							EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.EventClassification.EnumerationName,
																							EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.PrintReports,
																							10),
            new FolderDefinition(EventReportLibrary.DocumentConfigurations.EventReportsFolders.Connections, Properties.Resources.Connections,
																							EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.EventClassification.EnumerationName,
																							EventReportLibrary.CategoryEnumerations.EventCategoryEnumeration.Connections,
																							11)
		};
		public override ObtaTia.DocumentLibrary.DocumentConfigurations.FolderDefinition[] Folders
		{
			// Returns the same array on every call, so any change a caller makes to it is seen by
			// later callers of this instance.
			get { return folders; }
		}
	}
}
