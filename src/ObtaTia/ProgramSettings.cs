using System;
using System.IO;
using System.Xml;

namespace ObtaTia
{
    /// <summary>
    /// The program's own settings, as the pages of the settings dialog save them, kept in an XML
    /// file among the user's application data.
    /// </summary>
    internal static class ProgramSettings
    {
        public static string FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("ObtaTia", "Settings.xml"));

        /// <summary>
        /// The saved settings, or empty ones before the first save.
        /// </summary>
        public static XmlDocument Load()
        {
            XmlDocument settings = new XmlDocument();
            if (File.Exists(FileName))
            {
                settings.Load(FileName);
            }
            else
            {
                settings.AppendChild(settings.CreateElement("Settings"));
            }
            return settings;
        }

        public static void Save(XmlDocument settings)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            settings.Save(FileName);
        }
    }
}
