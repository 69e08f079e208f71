using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The silent page of the document generation: it keeps the report's title and the files an
    /// unattended run writes (Calculate1 to Calculate3, each a check box and a path) as the saved
    /// configuration gives them.
    /// </summary>
    public class DocumentGenerationSection : ConfigurationSection
    {
        private static readonly string[] FileItems = { "Calculate1", "Calculate2", "Calculate3" };

        private readonly string m_Title;
        private readonly TypeBoolString[] m_Files = new TypeBoolString[FileItems.Length];

        public DocumentGenerationSection(string title)
        {
            m_Title = title;
            Name = "GenerationOfFiles";
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlSection section = new XmlSection(GetMyNode(xmlConfiguration));
            for (int i = 0; i < FileItems.Length; i++)
            {
                m_Files[i] = section.ReadStringBool(FileItems[i], string.Empty);
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteString(myNode, "Title", m_Title);
            for (int i = 0; i < FileItems.Length; i++)
            {
                if (m_Files[i] != null)
                {
                    XmlNode fileNode = myNode.AppendChild(myNode.OwnerDocument.CreateElement(FileItems[i]));
                    XmlDataHelper.WriteBool(fileNode, "CheckBox", m_Files[i].Enabled);
                    XmlDataHelper.WriteString(fileNode, "TextBox", m_Files[i].Value);
                }
            }
        }
    }
}
