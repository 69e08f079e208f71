/*
 * Builds a page of seven editors in label-and-editor rows and keeps their state under the page's
 * node of the configuration: LoadConfig restores what SaveConfig wrote and keeps the constructor's
 * defaults for anything missing. The period, day count and dates are plain child values, while the
 * grouping and sorting choices are items with CheckBox and Index children, read through
 * XmlSection. The group and sort lists hold the display names of the fields passed in, so a saved
 * index is a position in those arrays.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// The page every event report adds: the period of the events (all, the last days, or between
    /// two dates), the field the report is grouped by and the field it is sorted by.
    /// </summary>
    public class EventSection : ConfigurationSection
    {
        /// <summary>
        /// The periods, in the order of the Period values: 0 all events, 1 the last days, 2
        /// between two dates.
        /// </summary>
        public static readonly string[] Periods = { "All events", "The last days", "Between two dates" };

        private readonly ComboBoxEdit period = new ComboBoxEdit();
        private readonly SpinEdit days = new SpinEdit();
        private readonly DateEdit from = new DateEdit();
        private readonly DateEdit to = new DateEdit();
        private readonly CheckEdit groupBy = new CheckEdit();
        private readonly ComboBoxEdit groupField = new ComboBoxEdit();
        private readonly ComboBoxEdit sortField = new ComboBoxEdit();

        /// <summary>
        /// A null or empty field array leaves its list empty and disabled with no selection; the
        /// group check box is enabled only with the group list.
        /// </summary>
        public EventSection(DatabaseReportConfiguration.SortGroupField[] sortFields, DatabaseReportConfiguration.SortGroupField[] groupFields)
        {
            Name = "EventSection";
            // Rows sit 28 pixels apart, from top 8 to 148; the group row at 120 is placed by hand
            // because its caption is a check box, not a label.
            AddRow("Period:", period, 8);
            period.Properties.Items.AddRange(Periods);
            period.SelectedIndex = 0;
            AddRow("Days:", days, 36);
            days.Value = 7;
            AddRow("From:", from, 64);
            AddRow("To:", to, 92);
            // The default dates run from seven days before today to the start of tomorrow,
            // matching the default of 7 days.
            from.DateTime = DateTime.Today.AddDays(-7);
            to.DateTime = DateTime.Today.AddDays(1);
            groupBy.Text = "Group by:";
            groupBy.SetBounds(8, 120, 110, 19);
            groupField.SetBounds(120, 120, 250, 20);
            Controls.Add(groupBy);
            Controls.Add(groupField);
            AddRow("Sort by:", sortField, 148);
            foreach (DatabaseReportConfiguration.SortGroupField field in groupFields ?? new DatabaseReportConfiguration.SortGroupField[0])
            {
                groupField.Properties.Items.Add(field.DisplayName);
            }
            foreach (DatabaseReportConfiguration.SortGroupField field in sortFields ?? new DatabaseReportConfiguration.SortGroupField[0])
            {
                sortField.Properties.Items.Add(field.DisplayName);
            }
            groupBy.Enabled = groupField.Enabled = groupFields != null && groupFields.Length > 0;
            sortField.Enabled = sortFields != null && sortFields.Length > 0;
            groupField.SelectedIndex = groupField.Enabled ? 0 : -1;
            sortField.SelectedIndex = sortField.Enabled ? 0 : -1;
        }

        private void AddRow(string text, Control editor, int top)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            // The label sits 3 pixels lower than its editor so that its text lines up with the
            // editor's text.
            label.Location = new System.Drawing.Point(8, top + 3);
            editor.SetBounds(120, top, 250, 20);
            Controls.Add(label);
            Controls.Add(editor);
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode == null)
            {
                // Without a saved node every editor keeps its constructor default.
                return;
            }
            period.SelectedIndex = XmlDataHelper.ReadInt(myNode, "Period", 0);
            days.Value = XmlDataHelper.ReadInt(myNode, "Days", 7);
            // A missing or unparsable date keeps the current value, which is the constructor's
            // default.
            from.DateTime = ReadDate(myNode, "From", from.DateTime);
            to.DateTime = ReadDate(myNode, "To", to.DateTime);
            XmlSection section = new XmlSection(myNode);
            groupBy.Checked = section.ReadBool("GroupBy", false);
            int index = section.ReadInt("GroupBy", 0);
            // An index beyond the list, e.g. 3 saved while only 2 fields are offered now, clears
            // the selection instead.
            groupField.SelectedIndex = index < groupField.Properties.Items.Count ? index : -1;
            index = section.ReadInt("SortField", 0);
            sortField.SelectedIndex = index < sortField.Properties.Items.Count ? index : -1;
        }

        private static DateTime ReadDate(XmlNode node, string name, DateTime defaultValue)
        {
            DateTime value;
            return DateTime.TryParse(XmlDataHelper.ReadString(node, name, null), CultureInfo.InvariantCulture, DateTimeStyles.None, out value) ? value : defaultValue;
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteInt(myNode, "Period", period.SelectedIndex);
            // The spin value is truncated to a whole number of days.
            XmlDataHelper.WriteInt(myNode, "Days", (int)days.Value);
            XmlDataHelper.WriteDateTime(myNode, "From", from.DateTime);
            XmlDataHelper.WriteDateTime(myNode, "To", to.DateTime);
            // GroupBy is written as an item node with CheckBox and Index children, the layout that
            // XmlSection.ReadBool and ReadInt look for.
            XmlNode groupNode = myNode.AppendChild(myNode.OwnerDocument.CreateElement("GroupBy"));
            XmlDataHelper.WriteBool(groupNode, "CheckBox", groupBy.Checked);
            // No selection (-1) is saved as 0; on reload that selects the first field again only
            // if the list is not empty.
            XmlDataHelper.WriteInt(groupNode, "Index", Math.Max(groupField.SelectedIndex, 0));
            XmlNode sortNode = myNode.AppendChild(myNode.OwnerDocument.CreateElement("SortField"));
            XmlDataHelper.WriteInt(sortNode, "Index", Math.Max(sortField.SelectedIndex, 0));
        }
    }
}
