using System;


namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// Defines an icon attribute for folders or configuration
    /// </summary>
    public class IconAttribute : Attribute
    {
        /// <summary>
        /// The path to a disk based icon
        /// </summary>
        public string IconPath;
        /// <summary>
        /// The index of the icon if it is in a PNG or GIF container
        /// </summary>
        public int IconIndex = -1;

        /// <summary>
        /// Path form leaves IconIndex at -1.
        /// </summary>
        public IconAttribute(string iconPath)
        {
            this.IconPath = iconPath;
        }

        /// <summary>
        /// Index form leaves IconPath null; -1 is indistinguishable from no index.
        /// </summary>
        public IconAttribute(int iconIndex)
        {
            this.IconIndex = iconIndex;
        }
    }
}
