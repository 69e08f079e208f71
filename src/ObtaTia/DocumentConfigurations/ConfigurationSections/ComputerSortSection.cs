using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentConfigurations.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.Properties;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The page that sorts and groups a snapshot report: the field it is sorted by, a second field
    /// when checked, the order of both, and the field it is grouped by, each chosen by its index
    /// among the fields the report offers.
    /// </summary>
    public class ComputerSortSection : ConfigurationSection
    {
        public const string SortFieldIndex = "SortFieldIndex";
        public const string SecondarySortField = "SecondarySortField";
        public const string SortOrder = "SortOrder";
        public const string GroupField = "GroupField";

        public ComputerSortSection(DatabaseReportConfiguration.SortGroupField[] sortFields, DatabaseReportConfiguration.SortGroupField[] groupFields)
        {
            Name = SectionNames.SnapshotComputerSortSection;

            string[] sortNames = Names(sortFields, Resources.ComputerName);
            AddItem(SortFieldIndex, Resources.SortBy, 8, false, sortNames);
            AddItem(SecondarySortField, Resources.ThenBy, 40, true, sortNames);
            AddItem(SortOrder, Resources.SortOrder, 72, false, new string[] { Resources.Ascending, Resources.Descending });
            AddItem(GroupField, Resources.GroupBy, 104, false, Names(groupFields, Resources.Domain));
        }

        /// <summary>
        /// The display names of the fields; the given name alone when the report offers none.
        /// </summary>
        private static string[] Names(DatabaseReportConfiguration.SortGroupField[] fields, string defaultName)
        {
            if (fields == null || fields.Length == 0)
            {
                return new string[] { defaultName };
            }
            string[] names = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                names[i] = fields[i].DisplayName;
            }
            return names;
        }

        private void AddItem(string name, string text, int top, bool checkBox, string[] choices)
        {
            CheckComboConfig item = new CheckComboConfig();
            item.Name = name;
            item.Text = text;
            item.CheckBox = checkBox;
            item.ComboBoxPosition = 130;
            item.SetBounds(8, top, 420, 30);
            item.ComboBoxItems.AddRange(choices);
            item.TextEditDisabled = true;
            item.SelectedIndex = 0;
            Controls.Add(item);
        }
    }
}
