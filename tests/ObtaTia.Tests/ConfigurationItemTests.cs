/*
 * Tests of configuration items that save their state under an XML page element and read it back.
 * Each test saves items to a fresh page, then checks the result two ways: through XmlSection
 * readers, including the SQL condition fragment that AddCondition builds from a saved item, and by
 * calling LoadConfig on new items with the same Name. The two database tests insert rows marked
 * with an "ItemTest" prefix and link a DatabaseSection and a ConfigurationSection through one
 * shared DialogPages array. Loading the database page is then expected to fill the items' lists,
 * and a finally block deletes the marked rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using Xunit;

namespace ObtaTia.Tests
{
    public class ConfigurationItemTests
    {
        /// <summary>
        /// Each call builds a new XmlDocument, so no two tests share saved XML; the root "Page"
        /// element is where items save and load.
        /// </summary>
        private static XmlElement NewPage()
        {
            XmlDocument document = new XmlDocument();
            return (XmlElement)document.AppendChild(document.CreateElement("Page"));
        }

        [Fact]
        public void ComboGivesTheReadersItsCheckTextAndIndex()
        {
            XmlElement page = NewPage();
            CheckComboConfig source = new CheckComboConfig { Name = "Source" };
            source.ComboBoxItems.AddRange(new object[] { "Print", "Security" });
            source.Checked = true;
            source.SelectedIndex = 1;
            CheckComboConfig user = new CheckComboConfig { Name = "User" };
            user.SelectedText = "bob";
            // Days has neither check box nor combo box and Checked is never set, yet the
            // assertions below expect its flag to read true and its text to read as the number 7.
            CheckComboConfig days = new CheckComboConfig { Name = "Days", CheckBox = false, ComboBox = false };
            days.SelectedText = "7";
            source.SaveConfig(page);
            user.SaveConfig(page);
            days.SaveConfig(page);

            XmlSection section = new XmlSection(page);
            // Source is checked with index 1, so the fragment quotes the text of item 1 and uses
            // the column name passed to AddCondition.
            Assert.Equal(" AND Source = 'Security'", section.ReadStringBoolEx("Source").AddCondition("Source"));
            Assert.Equal(1, section.ReadIndexBool("Source", 0).Value);
            // User's text was saved but the item was never checked, so it adds no condition; the
            // load below still expects the text back, unchecked.
            Assert.Equal(string.Empty, section.ReadStringBoolEx("User").AddCondition("UserName"));
            Assert.Equal(7, section.ReadInt("Days", 0));
            Assert.True(section.ReadBool("Days", false));

            // The loaded item gets the same two items, so the saved index 1 and the text
            // "Security" can both be checked.
            CheckComboConfig loaded = new CheckComboConfig { Name = "Source" };
            loaded.ComboBoxItems.AddRange(new object[] { "Print", "Security" });
            loaded.LoadConfig(page);
            CheckComboConfig loadedUser = new CheckComboConfig { Name = "User" };
            loadedUser.LoadConfig(page);
            Assert.True(loaded.Checked);
            Assert.Equal(1, loaded.SelectedIndex);
            Assert.Equal("Security", loaded.SelectedText);
            Assert.False(loadedUser.Checked);
            Assert.Equal("bob", loadedUser.SelectedText);
        }

        [Fact]
        public void OperatorListGivesItsOperatorAndValueToTheCondition()
        {
            XmlElement page = NewPage();
            CheckOperatorListConfig size = new CheckOperatorListConfig { Name = "Size", ComboBox = false, Operator = 3 };
            size.Checked = true;
            size.SelectedText = "12";
            CheckOperatorListConfig pages = new CheckOperatorListConfig { Name = "Pages", ComboBox = false, Operator = 5 };
            pages.SelectedText = "3";
            size.SaveConfig(page);
            pages.SaveConfig(page);

            XmlSection section = new XmlSection(page);
            // Operator 3 with the text "12" is expected to give a "<=" comparison with the number
            // left unquoted.
            Assert.Equal(" AND TotalSize <= 12", section.ReadIntBoolOp("Size", 5).AddCondition("TotalSize"));
            // Pages has operator 5 and text "3" but is unchecked, so its condition is empty.
            Assert.Equal(string.Empty, section.ReadIntBoolOp("Pages", 1).AddCondition("Pages"));

            // These items do not set Operator, so the 3 and 5 asserted below can only come from
            // the saved page.
            CheckOperatorListConfig loadedSize = new CheckOperatorListConfig { Name = "Size", ComboBox = false };
            CheckOperatorListConfig loadedPages = new CheckOperatorListConfig { Name = "Pages", ComboBox = false };
            loadedSize.LoadConfig(page);
            loadedPages.LoadConfig(page);
            Assert.True(loadedSize.Checked);
            Assert.Equal(3, loadedSize.Operator);
            Assert.Equal("12", loadedSize.SelectedText);
            Assert.False(loadedPages.Checked);
            Assert.Equal(5, loadedPages.Operator);
            Assert.Equal("3", loadedPages.SelectedText);
        }

        [Fact]
        public void CheckBoxValueListDateAndSnapshotItemsLoadWhatTheySaved()
        {
            XmlElement page = NewPage();
            CheckBoxConfig error = new CheckBoxConfig { Name = "Error", Checked = false };
            CheckValueConfig server = new CheckValueConfig { Name = "server", CheckBox = false, TextValue = "smtp.example.org" };
            CheckListBoxConfig logs = new CheckListBoxConfig { Name = "Logs", Checked = true, SelectedText = "Application;System" };
            // From takes its date from Date (three days back) and its time from Time (10:30); the
            // test expects the combined DateTime to survive a save and load.
            DateTimeConfig from = new DateTimeConfig { Name = "From", Date = DateTime.Today.AddDays(-3), Time = DateTime.Today.AddHours(10.5) };
            // To's Date carries 15:00, but the loaded Date is expected to be that day at midnight,
            // so the time of Date is not kept.
            DateTimeConfig to = new DateTimeConfig { Name = "To", Date = DateTime.Today.AddDays(-1).AddHours(15) };
            SnapshotConfig snapshot = new SnapshotConfig { Name = "Snapshot", RelativePosition = 2 };
            foreach (ConfigurationControl item in new ConfigurationControl[] { error, server, logs, from, to, snapshot })
            {
                item.SaveConfig(page);
            }

            XmlSection section = new XmlSection(page);
            Assert.False(section.ReadBool("Error", true));
            Assert.Equal("smtp.example.org", section.ReadStringBoolEx("server").Value);
            // The text "Application;System" is expected to split on ';' into an OR of equalities
            // inside parentheses.
            Assert.Equal(" AND (LogName = 'Application' OR LogName = 'System')", section.ReadStringBoolEx("Logs").AddCondition("LogName"));

            CheckBoxConfig loadedError = new CheckBoxConfig { Name = "Error", Checked = true };
            // The loaded item is MultiLine and the saved one is not; the test expects the text to
            // load the same either way.
            CheckValueConfig loadedServer = new CheckValueConfig { Name = "server", CheckBox = false, MultiLine = true };
            CheckListBoxConfig loadedLogs = new CheckListBoxConfig { Name = "Logs" };
            DateTimeConfig loadedFrom = new DateTimeConfig { Name = "From" };
            DateTimeConfig loadedTo = new DateTimeConfig { Name = "To" };
            SnapshotConfig loadedSnapshot = new SnapshotConfig { Name = "Snapshot" };
            foreach (ConfigurationControl item in new ConfigurationControl[] { loadedError, loadedServer, loadedLogs, loadedFrom, loadedTo, loadedSnapshot })
            {
                item.LoadConfig(page);
            }
            Assert.False(loadedError.Checked);
            Assert.Equal("smtp.example.org", loadedServer.TextValue);
            Assert.True(loadedLogs.Checked);
            Assert.Equal("Application;System", loadedLogs.SelectedText);
            Assert.Equal(from.DateTime, loadedFrom.DateTime);
            Assert.Equal(DateTime.Today.AddDays(-1), loadedTo.Date);
            Assert.Equal(2, loadedSnapshot.RelativePosition);
        }

        /// <summary>
        /// Wraps a connection string and the test provider in a child element named after the
        /// database page, then loads the page from it. The tests call it again to reload with other
        /// contents.
        /// </summary>
        private static void LoadDatabasePage(DatabaseSection databasePage, string connectionString)
        {
            XmlElement configuration = NewPage();
            XmlElement node = (XmlElement)configuration.AppendChild(configuration.OwnerDocument.CreateElement(databasePage.Name));
            XmlDataHelper.WriteString(node, "ConnectionString", connectionString);
            XmlDataHelper.WriteString(node, "DatabaseProvider", TestDatabase.Provider);
            databasePage.LoadConfig(configuration);
        }

        [Fact]
        public void ItemsReadTheirListsFromTheDatabaseThatTheDatabasePageNames()
        {
            // Rows are removed before inserting as well as in finally, so rows left over from an
            // earlier failed run cannot change the counts.
            TestDatabase.Execute("DELETE FROM ET_Events WHERE Source LIKE 'ItemTest%'");
            TestDatabase.Execute("DELETE FROM ISMcProcessSnapshots WHERE mcpsSnapshotId = 990001");
            // "ItemTest A" is inserted twice and after B; DISTINCT and ComboBoxItemsSorted are
            // expected to give A then B, once each.
            TestDatabase.Execute("INSERT INTO ET_Events (Source) VALUES ('ItemTest B'), ('ItemTest A'), ('ItemTest A')");
            TestDatabase.Execute("INSERT INTO ISMcProcessSnapshots (mcpsSnapshotId, mcpsDescription) VALUES (990001, 'ItemTest')");
            try
            {
                CheckComboConfig source = new CheckComboConfig { Name = "Source", ReceiveNotifications = true, ComboBoxItemsSorted = true };
                source.Query = "SELECT DISTINCT Source FROM ET_Events WHERE Source LIKE 'ItemTest%'";
                SnapshotConfig snapshot = new SnapshotConfig { Name = "Snapshot", ReceiveNotifications = true };
                DatabaseSection databasePage = new DatabaseSection("Events");
                ConfigurationSection page = new ConfigurationSection();
                page.Controls.Add(source);
                page.Controls.Add(snapshot);
                // Both sections get the same array, holding the database page and the items' page;
                // items with ReceiveNotifications are then expected to run their queries when the
                // database page loads.
                databasePage.DialogPages = page.DialogPages = new ConfigurationSection[] { databasePage, page };

                LoadDatabasePage(databasePage, TestDatabase.ConnectionString);
                Assert.Equal(new object[] { "ItemTest A", "ItemTest B" }, source.ComboBoxItems.Cast<object>().ToArray());
                // The snapshot item is expected to pick the inserted snapshot id 990001.
                Assert.Equal(990001, snapshot.Snapshot);

                // Reloading after B is deleted must rebuild the list from the database, leaving
                // only A.
                TestDatabase.Execute("DELETE FROM ET_Events WHERE Source = 'ItemTest B'");
                LoadDatabasePage(databasePage, TestDatabase.ConnectionString);
                Assert.Equal(new object[] { "ItemTest A" }, source.ComboBoxItems.Cast<object>().ToArray());

                // Nothing is expected to answer on port 1 of the loopback address, so this load
                // fails to connect, and the list is expected to keep the items of the last
                // successful load.
                LoadDatabasePage(databasePage, "Server=127.0.0.1;Port=1;User ID=root;Database=obtatia_test");
                Assert.Equal(new object[] { "ItemTest A" }, source.ComboBoxItems.Cast<object>().ToArray());
            }
            finally
            {
                TestDatabase.Execute("DELETE FROM ET_Events WHERE Source LIKE 'ItemTest%'");
                TestDatabase.Execute("DELETE FROM ISMcProcessSnapshots WHERE mcpsSnapshotId = 990001");
            }
        }

        [Fact]
        public void ListDropDownShowsItsOkButtonAndOkPutsTheCheckedRowsInTheItem()
        {
            TestDatabase.Execute("DELETE FROM ET_Events WHERE Source LIKE 'ItemTest%'");
            TestDatabase.Execute("INSERT INTO ET_Events (Source) VALUES ('ItemTest A'), ('ItemTest B'), ('ItemTest C')");
            try
            {
                CheckListBoxConfig sources = new CheckListBoxConfig { Name = "Sources", ReceiveNotifications = true, Checked = true, DisplayMember = "Source" };
                sources.Query = "SELECT DISTINCT Source FROM ET_Events WHERE Source LIKE 'ItemTest%' ORDER BY Source";
                DatabaseSection databasePage = new DatabaseSection("Events");
                ConfigurationSection page = new ConfigurationSection();
                page.Controls.Add(sources);
                databasePage.DialogPages = page.DialogPages = new ConfigurationSection[] { databasePage, page };
                // The form is shown so the popup has real screen positions for the check on the OK
                // button below.
                using (Form form = new Form())
                {
                    form.Controls.Add(page);
                    form.Show();
                    LoadDatabasePage(databasePage, TestDatabase.ConnectionString);
                    PopupContainerEdit edit = sources.Controls.OfType<PopupContainerEdit>().Single();
                    edit.ShowPopup();

                    PopupContainerControl panel = edit.Properties.PopupControl;
                    CheckedListBoxControl list = panel.Controls.OfType<CheckedListBoxControl>().Single();
                    // All three rows are expected in the list, sorted by the ORDER BY in the
                    // query.
                    Assert.Equal(3, list.Items.Count);
                    // Rows 0 and 2 are A and C, given the ORDER BY, so clicking OK is expected to
                    // store "ItemTest A;ItemTest C".
                    list.Items[0].CheckState = list.Items[2].CheckState = CheckState.Checked;
                    SimpleButton ok = panel.Controls.OfType<SimpleButton>().Single(button => button.Text == "OK");
                    // The OK button's screen rectangle must lie wholly inside the client area of
                    // the panel's parent, so it is not cut off.
                    Assert.True(panel.Parent.RectangleToScreen(panel.Parent.ClientRectangle).Contains(ok.RectangleToScreen(ok.ClientRectangle)));
                    ok.PerformClick();
                }

                // Saving after the form is disposed and loading into a new item checks that OK put
                // the checked rows into the item's own state.
                XmlElement saved = NewPage();
                sources.SaveConfig(saved);
                CheckListBoxConfig loaded = new CheckListBoxConfig { Name = "Sources" };
                loaded.LoadConfig(saved);
                Assert.Equal("ItemTest A;ItemTest C", loaded.SelectedText);
            }
            finally
            {
                TestDatabase.Execute("DELETE FROM ET_Events WHERE Source LIKE 'ItemTest%'");
            }
        }
    }
}
