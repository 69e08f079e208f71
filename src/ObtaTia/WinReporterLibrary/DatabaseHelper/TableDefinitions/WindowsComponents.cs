using System.Security.Principal;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{

    // Types
    /// <summary>
    /// TableDefinition for the Windows components table (Windows)
    /// </summary>
    public class WindowsComponents:WRComputerTable
    {
        /// <summary>
        /// Init names, types, etc. here
        /// </summary>
        public WindowsComponents():base(new FieldDefinition[]{
            // Name
            new WRFieldDefinition(
                // Field name
                StringTransforms.DecodeBase64Text("QwBvAG0AcABvAG4AZQBuAHQA"),
                // Field type
                TableDefinition.FieldType.String,
                //Field constraint
                TableDefinition.FieldConstraint.Primary
            ),
            // Installed
            new WRFieldDefinition("installed",TableDefinition.FieldType.Integer),
            // Version
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABpAHMAcABsAGEAeQBWAGUAcgBzAGkAbwBuAA=="),TableDefinition.FieldType.String),
            // SPNumber
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("UwBQAE4AdQBtAGIAZQByAA=="),TableDefinition.FieldType.Integer)
        },DbVersion.v4)
        {
            _PrimaryKey=false;
        }

    }
}
