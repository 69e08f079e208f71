using System;

namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// The navigation tree's entry for a configuration class: it makes a new configuration of
    /// that class, named as its display attribute says.
    /// </summary>
    public class DocumentConfigTypeInfo : DocumentConfigInfo
    {
        public readonly Type ConfigurationType;
        public readonly DisplayAttribute Display;

        public DocumentConfigTypeInfo(Type configurationType, DisplayAttribute display)
        {
            ConfigurationType = configurationType;
            Display = display;
        }

        public override DocumentConfiguration GetDocumentConfiguration()
        {
            return (DocumentConfiguration)Activator.CreateInstance(ConfigurationType);
        }

        public override string ConfigTypeName
        {
            get { return ConfigurationType.FullName; }
        }

        public override string DisplayName
        {
            get { return Display.DisplayName ?? ConfigurationType.Name; }
        }
    }
}
