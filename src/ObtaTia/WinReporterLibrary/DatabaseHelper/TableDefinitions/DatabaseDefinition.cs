using System;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DatabaseHelper.SchemaHandling;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    /// <summary>
    /// The tables of the WinReporter database, the version table among them, and the version
    /// their definitions reach.
    /// </summary>
    public class DatabaseDefinition
    {
        private readonly WRptDbVersion m_VersionTable = new WRptDbVersion();
        private readonly TableDefinition[] m_Tables;

        public DatabaseDefinition()
        {
            m_Tables = new TableDefinition[] {
                m_VersionTable,
                new AutoRuns(),
                new CommandResults(),
                new DnsServers(),
                new DnsZones(),
                new Domains(),
                new ET_Events(),
                new ET_Params(),
                new IISServers(),
                new MemSlots(),
                new Monitors(),
                new VideoAdapters(),
                new VirtualMachines(),
                new WindowsComponents(),
                new devices(),
                new hotfixes(),
                new licenses(),
                new netcards(),
                new users()
            };
        }

        public TableDefinition[] Tables
        {
            get { return m_Tables; }
        }

        /// <summary>
        /// The highest version that a table or field of the definitions came with.
        /// </summary>
        public int Version
        {
            get
            {
                int version = 0;
                foreach (TableDefinition table in m_Tables)
                {
                    version = Math.Max(version, table.Version);
                    foreach (FieldDefinition fieldDefinition in table.Fields)
                    {
                        version = Math.Max(version, fieldDefinition.Version);
                    }
                }
                return version;
            }
        }

        /// <summary>
        /// The table of the given name; null when the database has none.
        /// </summary>
        public TableDefinition GetTable(string tableName)
        {
            foreach (TableDefinition table in m_Tables)
            {
                if (table.TableName == tableName)
                {
                    return table;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the tables that the database lacks and upgrades the others to the version of
        /// the definitions; returns the version the database held before.
        /// </summary>
        public int UpdateSchema(DatabaseConnectionSettings settings)
        {
            return SchemaHandler.UpdateSchema(settings, m_Tables, m_VersionTable, Version,
                typeof(DatabaseDefinition).Assembly.GetName().Version.ToString());
        }
    }
}
