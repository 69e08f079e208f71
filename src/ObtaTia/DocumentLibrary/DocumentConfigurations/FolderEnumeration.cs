using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;



namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
	/// <summary>
	/// Represents an ObtaTia DocumentLibrary folder
	/// </summary>
	public abstract class FolderEnumeration
	{
        /// <summary>
        /// Implementations return the folder definitions to show; Parent links name other folders'
        /// internal names.
        /// </summary>
        public abstract FolderDefinition[] Folders { get; }
						
	}
}
