using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.EventReportLibrary.CategoryEnumerations;
using ObtaTia.EventReportLibrary.DocumentConfigurations;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
	/// <summary>
	/// Lists this library's document folders: the inventory tables, under the tables folder, with
	/// the icon of a table folder. The table configurations' display attributes name them.
	/// </summary>
	public class WinReporterFolderEnumeration : FolderEnumeration
	{
		private FolderDefinition[] folders = new FolderDefinition[]
		{
			new FolderDefinition("HardwareTables", Properties.Resources.HardwareTables, EventReportsFolders.Tables,
																							EventCategoryEnumeration.EventTables, 15),
			new FolderDefinition("WindowsTables", Properties.Resources.WindowsTables, EventReportsFolders.Tables,
																							EventCategoryEnumeration.EventTables, 16)
		};

		public override FolderDefinition[] Folders
		{
			get { return folders; }
		}
	}
}
