using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentConfigurations.Properties;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The page that chooses the computers a snapshot report shows: by level (workstations or
    /// servers), name, domain, container and subnet, each lists what the database holds. A name
    /// with a group marker stands for the names that match it: the prefix and suffix markers for
    /// any start and end, the nth marker for any part between.
    /// </summary>
    public class ComputerFilterSection : ConfigurationSection
    {
        public const string OS = "OS";
        public const string ComputerName = "ComputerName";
        public const string Domain = "Domain";
        public const string Container = "Container";
        public const string Subnet = "Subnet";

        /// <summary>
        /// The text of a filter that holds no value.
        /// </summary>
        public const string NoValue = "(none)";

        public const string CN_PREFIX_GROUP = "<prefix>";
        public const string CN_SUFFIX_GROUP = "<suffix>";
        public const string NTH_GROUP = "<n>";

        public ComputerFilterSection()
        {
            Name = SectionNames.SnapshotComputerFilterSection;

            CheckComboConfig level = AddItem(OS, Resources.Level, 8, null);
            level.ComboBoxItems.AddRange(new object[] { Resources.Workstations, Resources.Servers });
            level.TextEditDisabled = true;
            level.SelectedIndex = 0;

            AddItem(ComputerName, Resources.ComputerName, 40, DatabaseFields.ComputerName).ValueTip =
                CN_PREFIX_GROUP + ", " + CN_SUFFIX_GROUP + ", " + NTH_GROUP;
            AddItem(Domain, Resources.Domain, 72, DatabaseFields.Domain);
            AddItem(Container, Resources.ADContainer, 104, DatabaseFields.Container);
            AddItem(Subnet, Resources.Subnet, 136, DatabaseFields.Subnet);
        }

        /// <summary>
        /// Adds a checked filter; with a column, its list holds the column's values in the computer
        /// view, read once the Database page names the database.
        /// </summary>
        private CheckComboConfig AddItem(string name, string text, int top, string column)
        {
            CheckComboConfig item = new CheckComboConfig();
            item.Name = name;
            item.Text = text;
            item.ComboBoxPosition = 130;
            item.SetBounds(8, top, 420, 30);
            item.ReceiveNotifications = true;
            if (column != null)
            {
                item.SelectedText = NoValue;
                item.Query = string.Format("SELECT DISTINCT {0} FROM {1} WHERE {0} IS NOT NULL ORDER BY {0}", column, DatabaseViews.Computers);
            }
            Controls.Add(item);
            return item;
        }
    }
}
