/*
 * Builds the column layout of the video adapter table as an ordered array of field definitions and
 * hands it to WRComputerTable, which takes the table version from DbVersion.vTable. Some column
 * names are plain literals, and others are decoded at construction time by
 * StringTransforms.DecodeBase64Text. Every field except the last uses the two-argument
 * WRFieldDefinition constructor, so it is nullable, has length -1 and is stamped DbVersion.v3. The
 * last field passes DbVersion.v4 instead.
 */
using System.Security.Principal;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{

    // Types
    /// <summary>
    /// TableDefinition for the Video_Adapters table (Windows)
    /// </summary>
    public class VideoAdapters:WRComputerTable
    {
        /// <summary>
        /// Init names, types, etc. here
        /// </summary>
        public VideoAdapters():base(new FieldDefinition[]{
            // Description
            new WRFieldDefinition(
                // Field name
                StringTransforms.DecodeBase64Text("RABlAHYAaQBjAGUARABlAHMAYwByAGkAcAB0AGkAbwBuAA=="),
                // Field type
                TableDefinition.FieldType.String
            ),
            // Driver
            new WRFieldDefinition("Driver",TableDefinition.FieldType.String),
            // Driver version
            new WRFieldDefinition("driver_version",TableDefinition.FieldType.String),
            // Adapter string
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("QQBkAGEAcAB0AGUAcgBTAHQAcgBpAG4AZwA="),TableDefinition.FieldType.String),
            // DAC type
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("RABhAGMAVAB5AHAAZQA="),TableDefinition.FieldType.String),
            // Video memory
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("VgBpAGQAZQBvAE0AZQBtAG8AcgB5AA=="),TableDefinition.FieldType.Integer),
            // X resolution
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("eABSAGUAcwBvAGwAdQB0AGkAbwBuAA=="),TableDefinition.FieldType.Integer),
            // Y Resolution
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("eQBSAGUAcwBvAGwAdQB0AGkAbwBuAA=="),TableDefinition.FieldType.Integer),
            // Refresh Rate
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("UgBlAGYAcgBlAHMAaABSAGEAdABlAA=="),TableDefinition.FieldType.Integer),
            // InstanceId
            new WRFieldDefinition("InstanceId",TableDefinition.FieldType.Integer),
            // PNPInstanceID
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("UABuAHAASQBuAHMAdABhAG4AYwBlAEkARAA="),TableDefinition.FieldType.String,DbVersion.v4)
        })
        {
            // The constructor body runs after the base constructors, so this assignment replaces
            // any _PrimaryKey value they set. None of the fields above carries a Primary
            // constraint.
            _PrimaryKey=false;
        }

    }
}
