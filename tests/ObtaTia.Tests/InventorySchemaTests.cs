/*
 * Checks DatabaseDefinition.UpdateSchema against a live database by reading INFORMATION_SCHEMA:
 * column order, primary and named indexes, version rows, and the value UpdateSchema returns on
 * empty, current and older schemas. Each test uses an empty InventoryDatabase of one shared name
 * and drops it at the end. Columns and Key join their results with commas, so a whole list is
 * compared as a single string.
 */
using System.Linq;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DatabaseHelper.SchemaHandling;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;
using Xunit;

namespace ObtaTia.Tests
{
    public class InventorySchemaTests
    {
        /// <summary>
        /// Column names in ordinal order; a table that does not exist gives no rows and so an empty
        /// string.
        /// </summary>
        private static string Columns(InventoryDatabase database, string table)
        {
            return string.Join(",", database.Column("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = '"
                + table + "' ORDER BY ORDINAL_POSITION"));
        }

        /// <summary>
        /// Index columns in SEQ_IN_INDEX order; an empty string means the table has no index of
        /// that name.
        /// </summary>
        private static string Key(InventoryDatabase database, string table, string index)
        {
            return string.Join(",", database.Column("SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = '"
                + table + "' AND INDEX_NAME = '" + index + "' ORDER BY SEQ_IN_INDEX"));
        }

        [Fact]
        public void SchemaIsCreatedFromTheDefinitionsOnAnEmptyDatabase()
        {
            using (InventoryDatabase database = new InventoryDatabase("obtatia_schema_test", false))
            {
                DatabaseDefinition definition = new DatabaseDefinition();
                // Together with the older-schema test, the returns read as the version found
                // before updating: 0 on an empty database, 4 when run again here, 3 after a v3
                // schema.
                Assert.Equal(0, definition.UpdateSchema(database.Settings));

                foreach (TableDefinition table in definition.Tables)
                {
                    // Key fields come before the other fields, and unnamed fields get no column,
                    // the same skip AddRow makes.
                    string expected = string.Join(",", table.KeyFields.Concat(table.Fields).Select(f => f.Name).Where(n => n.Length > 0));
                    Assert.Equal(expected, Columns(database, table.TableName));
                }
                // MemSlots begins with snapshot and computer, the two columns AddRow always writes
                // first.
                Assert.Equal("id_snapshot,server_name", string.Join(",", Columns(database, "MemSlots").Split(',').Take(2)));
                // users is keyed by snapshot and domain rather than by computer.
                Assert.StartsWith("id_snapshot,domain_name,", Columns(database, "users"));
                // The netcards primary key is snapshot, computer, then the column of its
                // definition's Fields[9].
                Assert.Equal("id_snapshot,server_name," + new netcards().Fields[9].Name, Key(database, "netcards", "PRIMARY"));
                // MemSlots and AutoRuns get no primary key; MemSlots has IX_MemSlots instead, so
                // duplicate slot rows are allowed.
                Assert.Equal("", Key(database, "MemSlots", "PRIMARY"));
                Assert.Equal("id_snapshot,server_name," + new MemSlots().Fields[4].Name, Key(database, "MemSlots", "IX_MemSlots"));
                Assert.Equal("", Key(database, "AutoRuns", "PRIMARY"));
                Assert.Equal(new[] { "4" }, database.Column("SELECT `" + new WRptDbVersion().Fields[0].Name + "` FROM WRptDbVersion"));

                // A second run finds version 4 and leaves the version table at a single row.
                Assert.Equal(4, definition.UpdateSchema(database.Settings));
                Assert.Single(database.Column("SELECT 1 FROM WRptDbVersion"));
            }
        }

        [Fact]
        public void TextFlagsAndPathsFitTheColumnsTheyAreStoredIn()
        {
            using (InventoryDatabase database = new InventoryDatabase("obtatia_schema_test", false))
            {
                new DatabaseDefinition().UpdateSchema(database.Settings);
                // The values are passed as parameters, so the backslashes reach the columns as
                // written rather than going through SQL literal escaping.
                database.Execute("INSERT INTO CommandResults (id_snapshot, server_name, Command, ExitCode, LineOutput) VALUES (1, 'PC01', 'ver', 0, @p0)",
                    "Microsoft Windows [Version 10.0.19045.5247]");
                database.Execute("INSERT INTO VirtualMachines (id_snapshot, server_name, PNPDeviceId) VALUES (1, 'PC01', @p0)", @"ROOT\VMBUS\0000");
                // The user column name is read from users' Fields[1], not written out.
                database.Execute("INSERT INTO users (id_snapshot, domain_name, `" + new users().Fields[1].Name
                    + "`, first_name, last_name, is_password_set, profile_path) VALUES (1, 'CORP', 'jdoe', @p0, @p1, @p2, @p3)", "John", "Doe", 1, @"C:\Users\jdoe");

                Assert.Equal(new[] { "Microsoft Windows [Version 10.0.19045.5247]" }, database.Column("SELECT LineOutput FROM CommandResults"));
                Assert.Equal(new[] { @"ROOT\VMBUS\0000" }, database.Column("SELECT PNPDeviceId FROM VirtualMachines"));
                // CONCAT_WS puts all four columns in one string, so one comparison covers them;
                // the flag 1 comes back as "1".
                Assert.Equal(new[] { @"John Doe 1 C:\Users\jdoe" }, database.Column("SELECT CONCAT_WS(' ', first_name, last_name, is_password_set, profile_path) FROM users"));
            }
        }

        [Fact]
        public void AnOlderSchemaGetsTheTablesAndFieldsOfTheLaterVersion()
        {
            using (InventoryDatabase database = new InventoryDatabase("obtatia_schema_test", false))
            {
                DatabaseDefinition definition = new DatabaseDefinition();
                WRptDbVersion versionTable = (WRptDbVersion)definition.GetTable("WRptDbVersion");
                // Builds the schema as of v3 through SchemaHandler directly, so the later tables
                // and fields are missing.
                SchemaHandler.UpdateSchema(database.Settings, definition.Tables, versionTable, (int)DbVersion.v3, "3.0");
                string formFactor = new MemSlots().Fields[5].Name;
                // The column of MemSlots' Fields[5] is absent at v3, and Monitors has no columns,
                // meaning the table is missing.
                Assert.DoesNotContain(formFactor, Columns(database, "MemSlots"));
                Assert.Equal("", Columns(database, "Monitors"));

                // A row stored before the upgrade shows whether the update keeps existing data;
                // three values fill the first three named fields.
                database.AddRow(new MemSlots(), 1, "PC01", 1, 800, "DIMM0");
                Assert.Equal(3, definition.UpdateSchema(database.Settings));

                // The new column is appended after the existing ones.
                Assert.EndsWith("," + formFactor, Columns(database, "MemSlots"));
                Assert.NotEqual("", Columns(database, "Monitors"));
                Assert.Equal(new[] { "PC01" }, database.Column("SELECT server_name FROM MemSlots"));
                // Upgrading adds a version row: the old 3 stays and 4 follows.
                Assert.Equal(new[] { "3", "4" }, database.Column("SELECT `" + versionTable.Fields[0].Name + "` FROM WRptDbVersion ORDER BY 1"));
            }
        }
    }
}
