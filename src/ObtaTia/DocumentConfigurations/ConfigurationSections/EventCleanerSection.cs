/*
 * Edits the settings of an event cleanup: the name of the database that holds the events, whether
 * older events are removed as well, and the age in days. LoadConfig fills the three editors from
 * the section's node. SaveConfig writes them back, with the check stored as the number Operation
 * (1 when checked, 0 otherwise) and the days stored as an integer. When the node is missing on
 * load, the editors keep their constructor state: no database name, unchecked, and DefaultDays.
 */
using System.Xml;
using DevExpress.XtraEditors;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The page of an event cleanup: the name of the database that holds the events, and whether
    /// the events older than a number of days go too (Operation 1) or only those the cleanup
    /// command itself selects (Operation 0).
    /// </summary>
    public class EventCleanerSection : ConfigurationSection
    {
        /// <summary>
        /// The number of days a new cleanup keeps.
        /// </summary>
        public const int DefaultDays = 30;

        private readonly TextEdit databaseNameEdit;
        private readonly CheckEdit olderEventsCheck;
        private readonly SpinEdit daysEdit;

        public EventCleanerSection()
        {
            Name = "EventCleanerSection";
            LabelControl databaseNameLabel = new LabelControl();
            databaseNameLabel.Text = "Database name:";
            databaseNameLabel.Location = new System.Drawing.Point(8, 12);
            databaseNameEdit = new TextEdit();
            databaseNameEdit.Name = "databaseNameEdit";
            databaseNameEdit.SetBounds(120, 8, 360, 20);
            olderEventsCheck = new CheckEdit();
            olderEventsCheck.Name = "olderEventsCheck";
            olderEventsCheck.Text = "Also delete the events older than";
            olderEventsCheck.SetBounds(8, 40, 230, 20);
            daysEdit = new SpinEdit();
            daysEdit.Name = "daysEdit";
            daysEdit.SetBounds(240, 40, 80, 20);
            // Gives a new page DefaultDays before anything is loaded; no minimum or maximum is set
            // on this SpinEdit.
            daysEdit.Value = DefaultDays;
            LabelControl daysLabel = new LabelControl();
            daysLabel.Text = "days";
            daysLabel.Location = new System.Drawing.Point(326, 43);
            Controls.Add(databaseNameLabel);
            Controls.Add(databaseNameEdit);
            Controls.Add(olderEventsCheck);
            Controls.Add(daysEdit);
            Controls.Add(daysLabel);
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            // Without a node, nothing is read and the editors keep the state built above.
            if (myNode != null)
            {
                databaseNameEdit.Text = XmlDataHelper.ReadString(myNode, "DatabaseName", string.Empty);
                // Only an Operation of 1 checks the box; 0, 2 or a missing entry all leave it
                // unchecked.
                olderEventsCheck.Checked = XmlDataHelper.ReadInt(myNode, "Operation", 0) == 1;
                // A missing entry falls back to DefaultDays, so a node without days still shows
                // 30.
                daysEdit.Value = XmlDataHelper.ReadInt(myNode, "ConfigurationDays", DefaultDays);
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            // Creates the node if needed, so all three entries are always written.
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteString(myNode, "DatabaseName", databaseNameEdit.Text);
            XmlDataHelper.WriteInt(myNode, "Operation", olderEventsCheck.Checked ? 1 : 0);
            // SpinEdit.Value is a decimal, and the cast drops any fraction toward zero: 30.7 is
            // saved as 30.
            XmlDataHelper.WriteInt(myNode, "ConfigurationDays", (int)daysEdit.Value);
        }
    }
}
