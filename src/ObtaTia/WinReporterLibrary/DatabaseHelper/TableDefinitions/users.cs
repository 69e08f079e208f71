using System.Security.Principal;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    // Types
    /// <summary>
    /// TableDefinition for the users table (Windows)
    /// </summary>
    public class users:WRDomainTable
    {

        /// <summary>
        /// Init names, types, etc. here
        /// </summary>
        public users():base(new FieldDefinition[]{
            // Id of the user
            new WRFieldDefinition("Id",TableDefinition.FieldType.String),
            // Name
            new WRFieldDefinition(
                // Field name
                StringTransforms.DecodeBase64Text("cwBoAG8AcgB0AG4AYQBtAGUA"),
                // Field type
                TableDefinition.FieldType.String,
                // Field length
                100,
                // Constraint
                TableDefinition.FieldConstraint.NotNullable
            ),
            // Full name
            new WRFieldDefinition("full_name",TableDefinition.FieldType.String,100),
            // first_name
            new WRFieldDefinition("first_name",TableDefinition.FieldType.String),
            // last_name
            new WRFieldDefinition("last_name",TableDefinition.FieldType.String),
            // description
            new WRFieldDefinition("description",TableDefinition.FieldType.Text),
            // expired
            new WRFieldDefinition("expired",TableDefinition.FieldType.Text),
            // Last logon
            new WRFieldDefinition("last_logon",TableDefinition.FieldType.Text),
            // Days inactive
            new WRFieldDefinition("days_inactive",TableDefinition.FieldType.Text),
            // Workstations
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("dwBvAHIAawBzAHQAYQB0AGkAbwBuAHMA"),TableDefinition.FieldType.Text),
            // remote access
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("cgBlAG0AbwB0AGUAXwBhAGMAYwBlAHMAcwA="),TableDefinition.FieldType.DateTime),
            // Is password set
            new WRFieldDefinition("is_password_set",TableDefinition.FieldType.Integer),
            // Expiry date
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("ZQB4AHAAaQByAGUAXwBkAGEAdABlAA=="),TableDefinition.FieldType.DateTime),
            // logon server
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("bABvAGcAbwBuAHMAZQByAHYAZQByAA=="),TableDefinition.FieldType.String,100),
            // can set password
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("YwBhAG4AXwBzAGUAdABfAHAAYQBzAHMAdwBvAHIAZAA="),TableDefinition.FieldType.Integer),
            // can change password
            new WRFieldDefinition("can_change_password",TableDefinition.FieldType.Integer),
            // country_code
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("YwBvAHUAbgB0AHIAeQBfAGMAbwBkAGUA"),TableDefinition.FieldType.Integer),
            // code_page
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("YwBvAGQAZQBfAHAAYQBnAGUA"),TableDefinition.FieldType.Integer),
            // primary_group_token
            new WRFieldDefinition("primary_group_token",TableDefinition.FieldType.Integer),
            // rid
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("cgBpAGQA"),TableDefinition.FieldType.Integer),
            // profile
            new WRFieldDefinition("profile",TableDefinition.FieldType.String),
            // profile path
            new WRFieldDefinition("profile_path",TableDefinition.FieldType.String),
            // Expired
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("ZQB4AHAAaQByAGUAZAA="),TableDefinition.FieldType.Integer),
            // account name
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("YQBjAGMAbwB1AG4AdABfAG4AYQBtAGUA"),TableDefinition.FieldType.String),
            // script_path
            new WRFieldDefinition("script_path",TableDefinition.FieldType.String),
            // home directory drive
            new WRFieldDefinition("home_directory_drive",TableDefinition.FieldType.String),
            // Empty password
            new WRFieldDefinition(StringTransforms.DecodeBase64Text("RQBtAHAAdAB5AFAAYQBzAHMAdwBvAHIAZAA="),TableDefinition.FieldType.Integer),
            // Last reported
            new WRFieldDefinition("last_reported",TableDefinition.FieldType.String,DbVersion.v4),
        })
        {
        }
    }
}
