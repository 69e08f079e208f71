using System;


namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// Defines the document configuration pages for use in the document library manager
    /// </summary>
    public class ConfigurationPageDefinition
    {
        /// <summary>
        /// The internal name of the page (typically the name of the VB class)
        /// </summary>
        public string InternalName;
        /// <summary>
        /// The display name of the page (display name ie. Attachments, General, Vsn Control)
        /// </summary>
        public string DisplayName;
        /// <summary>
        /// Set to the type of the configuration page
        /// </summary>
        public Type ConfigurationPageType;
        /// <summary>
        /// first parameter (optional)
        /// </summary>
        public object Param1;
        /// <summary>
        /// second parameter to help create Configuration page (optional)
        /// </summary>
        public object Param2;
        /// <summary>
        /// Indicates if the section is silent, does not create section in config section container
        /// </summary>
        public bool SilentSection;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="internalName"></param>
        /// <param name="displayName"></param>
        /// <param name="configurationPageType"></param>
        /// <param name="silentSection"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        public ConfigurationPageDefinition(string internalName, string displayName, Type configurationPageType, bool silentSection, object param1, object param2)
        {
            // Parameter order differs from field order: silentSection comes before param1 and
            // param2, so positional callers must pass the flag fourth.
            this.InternalName = internalName;
            this.DisplayName = displayName;
            this.ConfigurationPageType = configurationPageType;
            // Param1 and Param2 are stored as given and may be null; nothing here checks them
            // against the page type.
            this.Param1 = param1;
            this.Param2 = param2;
            this.SilentSection = silentSection;
        }
    }
}
