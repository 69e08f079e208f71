using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    /// <summary>
    /// Universal table.
    /// </summary>
    public class WRTableDefinition : DocumentLibrary.DatabaseHelper.TableDefinition
    {

        /// <summary>
        /// Inits the table with the fields given, and a special version number
        /// </summary>
        /// <param name="fields">The fields of the table</param>
        public WRTableDefinition(FieldDefinition[] fields)
            : this(fields, DbVersion.vTable)
        {
            
        }

        /// <summary>
        /// Creates a table with certain fields and a custom DB_Version
        /// </summary>
        /// <param name="fields">The fields of the table</param>
        /// <param name="version">The version it was implemented in</param>
        public WRTableDefinition(FieldDefinition[] fields, DbVersion version)
            : base(fields)
        {
            _Version = (int)version;
        }
    }
}
