using System.Security.Principal;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{

    // Types
    /// <summary>
    /// TableDefinition for the Virtual Machines table (Windows)
    /// </summary>
    public class VirtualMachines:WRComputerTable
    {/// <summary>
        /// Init names, types, etc. here
        /// </summary>
        public VirtualMachines():base(new FieldDefinition[]{
            // Name
            new WRFieldDefinition(
                // Field name
                StringTransforms.DecodeBase64Text("VgBNAFMAZQByAHYAZQByAE4AYQBtAGUA"),
                // Field type
                TableDefinition.FieldType.String
            ),
            // PNPDeviceId
            new WRFieldDefinition("PNPDeviceId",TableDefinition.FieldType.String),
            //VMServerVersion
            new WRFieldDefinition(
                // Field name
                StringTransforms.DecodeBase64Text("VgBNAFMAZQByAHYAZQByAFYAZQByAHMAaQBvAG4A"),
                // Field type
                TableDefinition.FieldType.String
            )
        },DbVersion.v4)
        {}

    }
}
