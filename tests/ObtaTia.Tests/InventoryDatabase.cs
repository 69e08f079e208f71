/*
 * Creates a database on the server reached through TestDatabase, gives tests helpers to run SQL,
 * read one result column and insert rows, and drops the database on Dispose. The constructor takes
 * TestDatabase's connection string, replaces only its Database key, and recreates the database
 * empty. When rows are asked for, it runs the schema script, lets DatabaseDefinition.UpdateSchema
 * build the definition tables, then inserts fixed rows. Settings, Execute and Column all go
 * through this connection, so the rows never touch the shared test database. Configure writes the
 * same connection into a configuration before its dialog saves.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;

namespace ObtaTia.Tests
{
    /// <summary>
    /// A database of its own on the test server, made for a test class and dropped after it: the
    /// schema file, the inventory tables that the program creates from their definitions, and,
    /// when asked, inventory rows for two snapshots (41 and 42) and a few computers.
    /// </summary>
    public class InventoryDatabase : IDisposable
    {
        /// <summary>
        /// Goes unquoted into the CREATE and DROP statements, so it has to be a plain identifier.
        /// </summary>
        public readonly string Name;
        public readonly string ConnectionString;

        /// <summary>
        /// Every default instance uses the same name, and the constructor drops any database of
        /// that name first, so two live instances would replace each other's data.
        /// </summary>
        public InventoryDatabase() : this("obtatia_inventory_test", true)
        {
        }

        /// <summary>
        /// With withRows false the database stays empty, for tests that build the schema
        /// themselves.
        /// </summary>
        internal InventoryDatabase(string name, bool withRows)
        {
            Name = name;
            // The builder keeps every other key of the shared connection string, such as server
            // and credentials, and swaps only the database.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = TestDatabase.ConnectionString;
            builder["Database"] = name;
            ConnectionString = builder.ConnectionString;
            // Runs on the shared connection because the new database does not exist yet; dropping
            // first clears a leftover with the same name.
            TestDatabase.Execute("DROP DATABASE IF EXISTS " + name);
            TestDatabase.Execute("CREATE DATABASE " + name + " DEFAULT CHARSET utf8mb4");
            if (withRows)
            {
                // AddRows writes into tables from the script and into tables the definitions
                // create, so it must run after both.
                Execute(File.ReadAllText(SchemaFile()));
                new DatabaseDefinition().UpdateSchema(Settings);
                AddRows();
            }
        }

        public DatabaseConnectionSettings Settings
        {
            // A new settings object on each read, always pointing at this database and the shared
            // provider.
            get { return new DatabaseConnectionSettings(ConnectionString, TestDatabase.Provider); }
        }

        private static string SchemaFile()
        {
            // Climbs from the test binary's folder towards the root, so the nearest
            // sql/obtatia.sql in any ancestor wins; reaching the root without one throws.
            for (DirectoryInfo directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); directory != null; directory = directory.Parent)
            {
                string path = Path.Combine(directory.FullName, "sql", "obtatia.sql");
                if (File.Exists(path))
                {
                    return path;
                }
            }
            throw new FileNotFoundException("sql/obtatia.sql");
        }

        public void Execute(string sql, params object[] values)
        {
            TestDatabase.Execute(Settings, sql, values);
        }

        /// <summary>
        /// Takes column 0 of each row as text; a NULL comes back as an empty string, and no rows
        /// gives an empty list.
        /// </summary>
        public List<string> Column(string sql)
        {
            List<string> values = new List<string>();
            foreach (System.Data.DataRow row in new QueryDataTable(Settings, sql).Rows)
            {
                values.Add(Convert.ToString(row[0]));
            }
            return values;
        }

        /// <summary>
        /// Adds a row of a computer table: its snapshot, its computer and the values of its named
        /// fields, in the order of the definition.
        /// </summary>
        public void AddRow(TableDefinition table, int snapshot, string computer, params object[] values)
        {
            // Fields with an empty name are skipped, and only as many names as values are taken,
            // so the values fill the first named fields in definition order; names are backquoted.
            List<string> names = table.Fields.Where(f => f.Name.Length > 0).Take(values.Length).Select(f => "`" + f.Name + "`").ToList();
            // Snapshot and computer go in @p0 and @p1, so the values start at @p2; four values
            // give @p2 to @p5 and an argument array of six.
            Execute("INSERT INTO `" + table.TableName + "` (id_snapshot, server_name, " + string.Join(", ", names) + ") VALUES (@p0, @p1, "
                + string.Join(", ", values.Select((v, i) => "@p" + (i + 2))) + ")", new object[] { snapshot, computer }.Concat(values).ToArray());
        }

        private void AddRows()
        {
            // NetworkScanTests rely on these two snapshots: a new scan there must take 43.
            Execute("INSERT INTO ISMcProcessSnapshots VALUES (41, '2026-11-01 08:00:00', 'November', 'Scan A'), (42, '2026-12-01 08:00:00', 'December', NULL)");
            // Snapshot 41 holds two computers and 42 holds four; PC02 and LABSRV exist only in 42.
            Execute("INSERT INTO vis_Computers VALUES "
                + "(41, 'PC01', 'PC01', 'CORP', 'OU=Sales', '10.0.1.0', 0), (41, 'SRV01', 'SRV01', 'CORP', 'OU=Servers', '10.0.2.0', 1), "
                + "(42, 'PC01', 'PC01', 'CORP', 'OU=Sales', '10.0.1.0', 0), (42, 'PC02', 'PC02', 'LAB', 'OU=Lab', '10.0.3.0', 0), "
                + "(42, 'SRV01', 'SRV01', 'CORP', 'OU=Servers', '10.0.2.0', 1), (42, 'LABSRV', 'LABSRV', 'LAB', 'OU=Servers', NULL, 1)");
            // Each MemSlots row gives four values, the first four named fields; PC01 gets two rows
            // in snapshot 42, which works because the schema tests show MemSlots has no primary
            // key.
            MemSlots memSlots = new MemSlots();
            AddRow(memSlots, 41, "PC01", 1, 400, "OLD-SLOT", 8);
            AddRow(memSlots, 42, "PC01", 2, 1600, "DIMM0", 8);
            AddRow(memSlots, 42, "PC01", 2, 1333, "DIMM1", 8);
            AddRow(memSlots, 42, "PC02", 3, 2400, "LAB-DIMM", 9);
            AddRow(memSlots, 42, "SRV01", 4, 2666, "SRV-DIMM", 9);
            AddRow(memSlots, 42, "LABSRV", 4, 2133, "LABSRV-DIMM", 9);
            Monitors monitors = new Monitors();
            AddRow(monitors, 41, "PC01", "MON-OLD", new DateTime(2019, 5, 1), "DEL", "Dell", "P1911");
            AddRow(monitors, 42, "PC01", "MON-PC01", new DateTime(2024, 5, 1), "DEL", "Dell", "U2412");
            // The class name is lower case as declared; each row passes six values, two of them
            // NULL.
            netcards netcards = new netcards();
            AddRow(netcards, 41, "SRV01", 0, "10.0.2.9", "00:00:00:00:00:01", null, null, "NIC-OLD");
            AddRow(netcards, 42, "SRV01", 0, "10.0.2.10", "00:00:00:00:00:02", null, null, "NIC-SRV01");
        }

        /// <summary>
        /// Opens the dialog of a configuration saved with this database, lets the test set the
        /// pages, and saves them into the configuration.
        /// </summary>
        public T Configure<T>(Action<ConfigurationForm> setPages) where T : DocumentConfiguration, new()
        {
            // A fresh configuration gets a DatabaseSection holding this database's connection and
            // provider before the form is built, so the form reads this database.
            T configuration = new T();
            XmlDocument xml = configuration.GetConfiguration();
            XmlNode database = xml.DocumentElement.AppendChild(xml.CreateElement("DatabaseSection"));
            XmlDataHelper.WriteString(database, "ConnectionString", ConnectionString);
            XmlDataHelper.WriteString(database, "DatabaseProvider", TestDatabase.Provider);
            // setPages runs before SaveToConfiguration, so its changes end up in the returned
            // configuration; the form is disposed right after saving.
            using (ConfigurationForm form = new ConfigurationForm(configuration))
            {
                setPages(form);
                form.SaveToConfiguration();
            }
            return configuration;
        }

        public void Dispose()
        {
            // Drops through the shared connection, since this database's own connection cannot
            // drop it.
            TestDatabase.Execute("DROP DATABASE IF EXISTS " + Name);
        }
    }
}
