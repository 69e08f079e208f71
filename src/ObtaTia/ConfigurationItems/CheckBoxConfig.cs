/*
 * Shows a single check box stretched across the item and keeps its state under "CheckBox" in the
 * item's node. Each change of the check raises a change notification. LoadConfig keeps the current
 * state when the item has no node, and otherwise passes that state as the default to the read.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.ConfigurationItems
{
    /// <summary>
    /// A check box alone; the item keeps its check under "CheckBox".
    /// </summary>
    public class CheckBoxConfig : CheckBoxConfigBase
    {
        public CheckBoxConfig()
        {
            // The width leaves the same margin on the right as the check box has on the left, and
            // anchoring keeps it as the item resizes.
            ItemCheckBox.Width = ClientSize.Width - 2 * ItemCheckBox.Left;
            ItemCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ItemCheckBox.CheckedChanged += new EventHandler(ItemCheckBox_CheckedChanged);
        }

        private void ItemCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            TriggerChangeNotification();
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode != null)
            {
                // The current state is the default, so a node without the value leaves the check
                // as it is.
                Checked = XmlDataHelper.ReadBool(myNode, "CheckBox", Checked);
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlDataHelper.WriteBool(GetCreateMyNode(xmlConfiguration), "CheckBox", Checked);
        }
    }
}
