using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    /// <summary>
    /// Snapshot table for WinReporter.
    /// </summary>
    public class WRSnapshotTable : SnapshotTable
    {

        /// <summary>
        /// Inits the table with the fields given, and a special version number
        /// </summary>
        /// <param name="fields">The fields of the table</param>
        public WRSnapshotTable(FieldDefinition[] fields)
            : this(fields, DbVersion.v3)
        { }

        /// <summary>
        /// Creates a table with certain fields and a custom DB_Version
        /// </summary>
        /// <param name="fields">The fields of the table</param>
        /// <param name="version">The version it was implemented in</param>
        public WRSnapshotTable(FieldDefinition[] fields, DbVersion version) : base(fields)
        {
            _Version = (int)version;
        }
    }
}
