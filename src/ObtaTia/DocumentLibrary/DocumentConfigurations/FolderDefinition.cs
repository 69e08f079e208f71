/*
 * Holds the data that describes one library folder: its names, parent, icon, sort position and
 * description. The constructors form two chains, one taking an icon path and one an icon index.
 * Each chain ends in a constructor that assigns the fields, and values left out fall back to null,
 * -1 or an empty description.
 */
using System;


namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
	/// <summary>
	/// Defines the folder information for use in the document library manager
	/// </summary>
	public class FolderDefinition
	{
		/// <summary>
		/// The internal name of the folder (typically the name of the VB class or a generic name)
		/// </summary>
		public string InternalName;
		public string DisplayName;
		public string Parent;
		/// <summary>
		/// Accepts an icon path in the for "Resources/ISFrameworkIcon.ico"
		/// </summary>
		public string IconPath;
        /// <summary>
        /// The folder description
        /// </summary>
        public string Description;
        /// <summary>
        /// Shortest form: Parent and IconPath end up null, SortIndex -1, IconIndex -1 and
        /// Description empty.
        /// </summary>
        public FolderDefinition(string internalName, string displayName)
            : this(internalName, displayName, null)
        {
        }

        public FolderDefinition(string internalName, string displayName, string parent)
            : this(internalName, displayName, parent, null)
        {
        }

        public FolderDefinition(string internalName, string displayName, string parent, string iconPath)
            : this(internalName, displayName, parent, iconPath, -1)
        {
        }

        /// <summary>
        /// Field initializers run before any constructor body, so -1 remains wherever no
        /// constructor assigns the field. For example, the icon-path chain never sets IconIndex.
        /// Both chains always assign SortIndex.
        /// </summary>
        public int IconIndex = -1;
        public int SortIndex = -1;

        public FolderDefinition(string internalName, string displayName, string parent, string iconPath, int sortIndex)
            : this(internalName, displayName, parent, iconPath, sortIndex, String.Empty)
        {
        }

        /// <summary>
        /// End of the icon-path chain. IconIndex is not touched here and keeps its initial -1.
        /// </summary>
        public FolderDefinition(string internalName, string displayName, string parent, string iconPath, int sortIndex, string description)
        {
            this.InternalName = internalName;
            this.DisplayName = displayName;
            this.Parent = parent;
            this.IconPath = iconPath;
            this.SortIndex = sortIndex;
            this.Description = description;
        }

        /// <summary>
        /// Start of the icon-index chain. It passes -1 as the sort index, and IconPath is never
        /// set, so it stays null.
        /// </summary>
        public FolderDefinition(string internalName, string displayName, string parent, int iconIndex)
            : this(internalName, displayName, parent, iconIndex, -1)
        {
        }

        public FolderDefinition(string internalName, string displayName, string parent, int iconIndex, int sortIndex)
            : this(internalName, displayName, parent, iconIndex, sortIndex, String.Empty)
        {
        }

        /// <summary>
        /// End of the icon-index chain. It assigns the same fields as the icon-path constructor,
        /// except that it sets IconIndex in place of IconPath.
        /// </summary>
        public FolderDefinition(string internalName, string displayName, string parent, int iconIndex, int sortIndex, string description)
        {
            this.InternalName = internalName;
            this.DisplayName = displayName;
            this.Parent = parent;
            this.IconIndex = iconIndex;
            this.SortIndex = sortIndex;
            this.Description = description;
        }
    }
}
