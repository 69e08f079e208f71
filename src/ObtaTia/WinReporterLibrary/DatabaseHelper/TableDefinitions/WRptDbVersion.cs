using System;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    // Summary:
    //   Definition for the wrpt_dbversion table. This table DOES NOT need an update
    //   method
    public class WRptDbVersion : WRTableDefinition
    {
        // Summary:
        //   Inits names, types, etc. here
        public WRptDbVersion()
            : base(new DocumentLibrary.DatabaseHelper.FieldDefinition[] { 
                new WRFieldDefinition(
                    // Field name
                    StringTransforms.DecodeBase64Text("VgBlAHIAcwBpAG8AbgBOAHUAbQBiAGUAcgA="),
                    // Field type
                    DocumentLibrary.DatabaseHelper.TableDefinition.FieldType.Integer,
                    // Field constraint
                    DocumentLibrary.DatabaseHelper.TableDefinition.FieldConstraint.Primary
                ),
                new WRFieldDefinition(
                    // Field name
                    StringTransforms.DecodeBase64Text("UAByAG8AZAB1AGMAdABWAGUAcgBzAGkAbwBuAA=="),
                    // Field type
                    DocumentLibrary.DatabaseHelper.TableDefinition.FieldType.String,
                    // Field length
                    15)
            }) { }
    }
}
