/*
 * Keeps two on/off settings of a report page in the configuration XML: LoadConfig reads both check
 * boxes from the page's own node and SaveConfig writes them back under the same keys.
 */
using System.Xml;
using DevExpress.XtraEditors;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The Layout page: raw rows instead of the report's layout, and the simplified design.
    /// </summary>
    public class ReportLayoutSection : ConfigurationSection
    {
        private readonly CheckEdit rawDataMode;
        private readonly CheckEdit simplifiedDesign;

        public ReportLayoutSection()
        {
            // LoadConfig and SaveConfig find this page's node by Name, so changing it leaves
            // earlier saved settings unread.
            Name = "ReportLayoutSection";
            rawDataMode = new CheckEdit();
            rawDataMode.Text = "Raw data";
            rawDataMode.SetBounds(8, 8, 300, 19);
            simplifiedDesign = new CheckEdit();
            simplifiedDesign.Text = "Simplified design";
            simplifiedDesign.SetBounds(8, 34, 300, 19);
            Controls.Add(rawDataMode);
            Controls.Add(simplifiedDesign);
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            // A missing key leaves the box unticked, since the default passed is false.
            rawDataMode.Checked = XmlDataHelper.ReadBool(myNode, "RawDataMode", false);
            simplifiedDesign.Checked = XmlDataHelper.ReadBool(myNode, "SimplifiedDesign", false);
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            // Unlike loading, saving creates the page's node when the configuration has none yet.
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteBool(myNode, "RawDataMode", rawDataMode.Checked);
            XmlDataHelper.WriteBool(myNode, "SimplifiedDesign", simplifiedDesign.Checked);
        }
    }
}
