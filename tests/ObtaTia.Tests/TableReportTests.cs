/*
 * Tests the inventory table reports against the shared InventoryDatabase fixture, whose snapshot
 * list holds 41 and 42. It covers unattended runs from a saved configuration file, computer
 * filters, sorting and grouping, snapshot choice, the snapshot pages and dialog, and where the
 * table reports hang in the main form's tree. Most tests build a MemSlotsConfig through
 * database.Configure, set items of its form, render it with TestDatabase.Document, and read the
 * memory slot rows back with Rows. Unattended runs go through Program.RunUnattended with
 * Console.Error redirected, so its message can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentConfigurations.Forms;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.WinReporterLibrary.DocumentConfigurations;
using Xunit;

namespace ObtaTia.Tests
{
    public class TableReportTests : IClassFixture<InventoryDatabase>
    {
        /// <summary>
        /// xUnit creates the class fixture once and passes the same instance to the constructor for
        /// each test of the class.
        /// </summary>
        private readonly InventoryDatabase database;

        public TableReportTests(InventoryDatabase database)
        {
            this.database = database;
        }

        /// <summary>
        /// Runs a saved configuration of a table report unattended: the database, the snapshot
        /// counted back from the newest, and the text file to write, whose text it returns.
        /// </summary>
        private string RunUnattended(Type type, int relativePosition, out int result, out string error)
        {
            // GetTempFileName creates an empty file; the output path is that name plus .txt, so
            // the two files never share a name.
            string file = Path.GetTempFileName();
            string output = file + ".txt";
            TextWriter standardError = Console.Error;
            StringWriter errorWriter = new StringWriter();
            try
            {
                // Snapshot 0 with a RelativePosition chooses the snapshot counted back from the
                // newest, where 0 gives 42 and 1 gives 41. Calculate1 with CheckBox True turns on
                // the text file output at the given path.
                File.WriteAllText(file, "<Configuration Type=\"" + type.FullName + "\">"
                    + "<DatabaseSection><ConnectionString>" + database.ConnectionString + "</ConnectionString><DatabaseProvider>" + TestDatabase.Provider + "</DatabaseProvider></DatabaseSection>"
                    + "<ChooseSnapshotForReport><Snapshot><Snapshot>0</Snapshot><RelativePosition>" + relativePosition + "</RelativePosition></Snapshot></ChooseSnapshotForReport>"
                    + "<GenerationOfFiles><Calculate1><CheckBox>True</CheckBox><TextBox>" + output + "</TextBox></Calculate1></GenerationOfFiles></Configuration>");
                // Redirecting standard error captures the message of a failed run; finally
                // restores the old writer even when the run throws.
                Console.SetError(errorWriter);
                result = Program.RunUnattended(file);
                error = errorWriter.ToString();
                // Returns null when the run wrote no file, as for a table without a definition.
                return File.Exists(output) ? File.ReadAllText(output) : null;
            }
            finally
            {
                Console.SetError(standardError);
                // File.Delete does not throw for a missing file, so cleanup also works when no
                // output was written.
                File.Delete(file);
                File.Delete(output);
            }
        }

        /// <summary>
        /// The computer and slot name of each memory slot row the document prints, in order.
        /// </summary>
        private static List<string> Rows(string document)
        {
            // A row starts with the computer name, two numbers and the slot name, each followed by
            // a tab; Multiline lets ^ match at each line. The line PC01\t2\t1600\tDIMM0\t8 gives
            // "PC01 DIMM0".
            return Regex.Matches(document, @"^(\w+)\t\d+\t\d+\t([\w-]+)\t", RegexOptions.Multiline).Cast<Match>()
                .Select(m => m.Groups[1].Value + " " + m.Groups[2].Value).ToList();
        }

        [Fact]
        public void EachTableReportPrintsTheRowsOfItsTableForTheSavedSnapshot()
        {
            int result;
            string error;
            string newest = RunUnattended(typeof(MemSlotsConfig), 0, out result, out error);
            Assert.Equal(0, result);
            // The output opens with the table name, then the header row, whose third column takes
            // its name from the MemSlots table definition.
            Assert.StartsWith("MemSlots\nComputer name\t" + new ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions.MemSlots().Fields[2].Name + "\t", newest);
            // The report orders by group and computer name; the database leaves the order of a
            // computer's own rows open.
            Assert.Contains("\nCORP\nPC01\t2\t", newest);
            Assert.Contains("\nPC01\t2\t1600\tDIMM0\t8\n", newest);
            // The print order follows the groups, and two rows belong to PC01.
            Assert.Equal(new[] { "PC01", "PC01", "SRV01", "LABSRV", "PC02" }, Rows(newest).Select(row => row.Split(' ')[0]));
            // Sorting the rows makes this check independent of the order within one computer.
            Assert.Equal(new[] { "LABSRV LABSRV-DIMM", "PC01 DIMM0", "PC01 DIMM1", "PC02 LAB-DIMM", "SRV01 SRV-DIMM" }, Rows(newest).OrderBy(row => row));
            // The footer names the snapshot number, its time in the current culture's format, and
            // its description.
            Assert.EndsWith("\n42 (" + new DateTime(2026, 12, 1, 8, 0, 0) + ") - December\n", newest);

            string older = RunUnattended(typeof(MemSlotsConfig), 1, out result, out error);
            // The older snapshot holds a single row, so the report reads only the chosen snapshot.
            Assert.Equal(new[] { "PC01 OLD-SLOT" }, Rows(older));
            Assert.Contains("41 (", older);
            Assert.Contains(") - Scan A", older);

            string monitors = RunUnattended(typeof(MonitorsConfig), 0, out result, out error);
            Assert.Contains("\nPC01\tMON-PC01\t", monitors);
            Assert.DoesNotContain("MON-OLD", monitors);
            string netcards = RunUnattended(typeof(NetcardsConfig), 0, out result, out error);
            Assert.Contains("\nSRV01\t0\t10.0.2.10\t00:00:00:00:00:02\t\t\tNIC-SRV01\t", netcards);
            Assert.DoesNotContain("NIC-OLD", netcards);

            foreach (Type type in new[] { typeof(NetComponentsConfig), typeof(NetworkDrivesConfig) })
            {
                // Tables without a definition produce no file, exit code 1, and an error naming
                // the type with Config removed.
                Assert.Null(RunUnattended(type, 0, out result, out error));
                Assert.Equal(1, result);
                Assert.Contains("No table definition " + type.Name.Replace("Config", ""), error);
            }
        }

        private List<string> Filtered(string item, string value)
        {
            MemSlotsConfig configuration = database.Configure<MemSlotsConfig>(form =>
            {
                CheckComboConfig filter = TestDatabase.Item<CheckComboConfig>(form, item);
                filter.Checked = true;
                // The OS filter is chosen by list index; every other filter takes its value as
                // text.
                if (item == ComputerFilterSection.OS)
                {
                    filter.SelectedIndex = int.Parse(value);
                }
                else
                {
                    filter.SelectedText = value;
                }
            });
            // Keeps each computer once, in the order it is printed.
            return Rows(TestDatabase.Document(configuration)).Select(row => row.Split(' ')[0]).Distinct().ToList();
        }

        [Fact]
        public void ComputerFilterKeepsTheComputersOfTheChosenLevelNameGroupDomainContainerAndSubnet()
        {
            Assert.Equal(new[] { "PC01", "PC02" }, Filtered(ComputerFilterSection.OS, "0"));
            Assert.Equal(new[] { "SRV01", "LABSRV" }, Filtered(ComputerFilterSection.OS, "1"));
            Assert.Equal(new[] { "PC02" }, Filtered(ComputerFilterSection.ComputerName, "PC02"));
            // The lowercase "pc" with the suffix group token still matches PC01 and PC02, so the
            // name match ignores case.
            Assert.Equal(new[] { "PC01", "PC02" }, Filtered(ComputerFilterSection.ComputerName, "pc" + ComputerFilterSection.CN_SUFFIX_GROUP));
            Assert.Equal(new[] { "LABSRV" }, Filtered(ComputerFilterSection.ComputerName, ComputerFilterSection.CN_PREFIX_GROUP + "SRV"));
            Assert.Equal(new[] { "LABSRV" }, Filtered(ComputerFilterSection.ComputerName, "L" + ComputerFilterSection.NTH_GROUP + "S" + ComputerFilterSection.CN_SUFFIX_GROUP));
            Assert.Equal(new[] { "LABSRV", "PC02" }, Filtered(ComputerFilterSection.Domain, "LAB"));
            Assert.Equal(new[] { "SRV01", "LABSRV" }, Filtered(ComputerFilterSection.Container, "OU=Servers"));
            // NoValue on the domain filter keeps all four computers.
            Assert.Equal(new[] { "PC01", "SRV01", "LABSRV", "PC02" }, Filtered(ComputerFilterSection.Domain, ComputerFilterSection.NoValue));

            MemSlotsConfig subnet = database.Configure<MemSlotsConfig>(form => TestDatabase.Set(form, ComputerFilterSection.Subnet, "10.0.1.0"));
            string document = TestDatabase.Document(subnet);
            Assert.Equal(new[] { "PC01 DIMM0", "PC01 DIMM1" }, Rows(document).OrderBy(row => row));
            Assert.Contains("Subnet", document);
        }

        private List<string> Sorted(int sortField, int secondField, int order, int group)
        {
            MemSlotsConfig configuration = database.Configure<MemSlotsConfig>(form =>
            {
                TestDatabase.Item<CheckComboConfig>(form, ComputerSortSection.SortFieldIndex).SelectedIndex = sortField;
                CheckComboConfig second = TestDatabase.Item<CheckComboConfig>(form, ComputerSortSection.SecondarySortField);
                // A negative second field unchecks the secondary sort and sets its index to 0, so
                // the index never goes below zero.
                second.Checked = secondField >= 0;
                second.SelectedIndex = Math.Max(secondField, 0);
                TestDatabase.Item<CheckComboConfig>(form, ComputerSortSection.SortOrder).SelectedIndex = order;
                TestDatabase.Item<CheckComboConfig>(form, ComputerSortSection.GroupField).SelectedIndex = group;
            });
            return Rows(TestDatabase.Document(configuration)).Select(row => row.Split(' ')[1]).ToList();
        }

        [Fact]
        public void SortPageSortsByTheChosenFieldsInTheChosenOrderWithinTheChosenGroups()
        {
            // Slot name (the fourth sort field) descending, grouped by container.
            Assert.Equal(new[] { "SRV-DIMM", "LABSRV-DIMM", "DIMM1", "DIMM0", "LAB-DIMM" }, Sorted(3, -1, 1, 1));
            // Memory type, then speed, ascending, grouped by domain.
            Assert.Equal(new[] { "DIMM1", "DIMM0", "SRV-DIMM", "LAB-DIMM", "LABSRV-DIMM" }, Sorted(1, 2, 0, 0));
        }

        [Fact]
        public void SnapshotPageListsTheSnapshotsOfTheDatabaseAndTheReportShowsTheChosenOne()
        {
            int newest = 0;
            MemSlotsConfig configuration = database.Configure<MemSlotsConfig>(form =>
            {
                SnapshotConfig snapshot = TestDatabase.Item<SnapshotConfig>(form, "Snapshot");
                // Snapshot holds the newest snapshot number; RelativePosition 1 makes the saved
                // section store 41, the one before it.
                newest = snapshot.Snapshot;
                snapshot.RelativePosition = 1;
            });
            Assert.Equal(42, newest);
            Assert.Equal("41", configuration.GetSection("ChooseSnapshotForReport").ReadString("Snapshot/Snapshot", null));
            Assert.Equal(new[] { "PC01 OLD-SLOT" }, Rows(TestDatabase.Document(configuration)));
        }

        [Fact]
        public void SnapshotEvolutionPageAndSnapshotDialogListTheSnapshotsOfTheDatabase()
        {
            using (SnapshotEvolutionSection page = new SnapshotEvolutionSection())
            {
                // The page fills its list only after a change notification from the SQL generator
                // that carries the database settings.
                page.ReceiveChangeNotification(SqlGenerator.ChangeNotificationSourceTypeName, null, database.Settings);
                Assert.Equal(42, page.LastSnapshot);
                SnapshotEvolutionSection.SnapshotInfo[] snapshots = page.Controls.OfType<ListBoxControl>().Single().Items
                    .Cast<SnapshotEvolutionSection.SnapshotInfo>().ToArray();
                Assert.Equal(new[] { "41 - " + new DateTime(2026, 11, 1, 8, 0, 0) + " - Scan A", "42 - " + new DateTime(2026, 12, 1, 8, 0, 0) + " - December" },
                    snapshots.Select(s => s.ToString()));

                using (SnapshotSelectionForm dialog = new SnapshotSelectionForm(snapshots))
                {
                    dialog.Show();
                    dialog.Controls.OfType<ListBoxControl>().Single().SelectedIndex = 1;
                    // The OK button is found by its control name, and the list selection at index
                    // 1 must come back as snapshot 42.
                    dialog.Controls.OfType<SimpleButton>().Single(button => button.Name == "simpleButtonOk").PerformClick();
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                    Assert.Equal(new[] { 42 }, dialog.SelectedSnapshots.Select(s => s.Snapshot));
                }
            }
        }

        private class EvolutionConfiguration : ObtaTia.DocumentConfigurations.DocumentConfigurations.SnapshotEvolutionConfiguration
        {
            public override string Query
            {
                // The base condition 1=1 always holds, so the query is exactly the condition that
                // Load built into TimeCondition.
                get { return "SELECT * FROM ExecutionSnapshotInfo i WHERE 1=1" + TimeCondition; }
            }

            public override object GetDocument()
            {
                // The test only reads TimeCondition, so no document is built.
                return null;
            }
        }

        [Fact]
        public void SnapshotEvolutionOfChosenSnapshotsWithNoOlderDateHasNoTimeCondition()
        {
            EvolutionConfiguration configuration = new EvolutionConfiguration();
            using (SnapshotEvolutionSection page = new SnapshotEvolutionSection())
            {
                ((CheckComboConfig)page.Controls.Find("comboSnapshotPeriod", true)[0]).SelectedIndex = 0;
                // The page writes its items into the configuration's XML, and Load reads that XML
                // back into the same object before TimeCondition is checked.
                page.SaveConfig(configuration.GetConfiguration().DocumentElement);
            }
            configuration.Load(configuration.GetConfiguration());
            Assert.Equal(string.Empty, configuration.TimeCondition);
        }

        [Fact]
        public void SnapshotNumbersAreCountedFromTheNewest()
        {
            // Position 1 is the newest snapshot, 42; position 2 gives 41; position 3, past the
            // oldest, gives 0.
            Assert.Equal(42, CommonQueries.GetSnapshot(TestDatabase.Provider, database.ConnectionString, 1));
            Assert.Equal(41, CommonQueries.GetSnapshot(TestDatabase.Provider, database.ConnectionString, 2));
            Assert.Equal(0, CommonQueries.GetSnapshot(TestDatabase.Provider, database.ConnectionString, 3));
            // With a table name, the fourth argument is the result when no snapshot exists at that
            // position, as -1 at position 3 shows.
            Assert.Equal(42, CommonQueries.GetSnapshot(TestDatabase.Provider, database.ConnectionString, 1, 0, "netcards", ""));
            Assert.Equal(-1, CommonQueries.GetSnapshot(TestDatabase.Provider, database.ConnectionString, 3, -1, "netcards", ""));
            // An unknown table name makes the call throw.
            Assert.ThrowsAny<Exception>(() => CommonQueries.GetSnapshot(TestDatabase.Provider, database.ConnectionString, 1, 0, "UwBjAGEAbgBzAA==", ""));
        }

        [Fact]
        public void TableReportsHangUnderTheInventoryFoldersOfTheTablesFolder()
        {
            using (MainForm form = new MainForm())
            {
                // The tree's first column holds each node's caption, and the Tables node has the
                // inventory folders as children.
                TreeListNode tables = form.Controls.OfType<TreeList>().Single().Nodes.Cast<TreeListNode>().First(n => (string)n.GetValue(0) == "Tables");
                Func<string, string[]> children = folder => tables.Nodes.Cast<TreeListNode>().First(n => (string)n.GetValue(0) == folder)
                    .Nodes.Cast<TreeListNode>().Select(n => (string)n.GetValue(0)).ToArray();
                Assert.Equal(new[] { "netcards", "NetComponents", "MemSlots", "Monitors" }, children("Hardware tables"));
                Assert.Equal(new[] { "NetworkDrives" }, children("Windows tables"));
            }
        }
    }
}
