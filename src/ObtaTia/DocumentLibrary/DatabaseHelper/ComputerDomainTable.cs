using System;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A table whose rows belong to one computer of a snapshot: after the snapshot number comes
    /// the name of the computer. A domain table names the domain instead.
    /// </summary>
    public class ComputerDomainTable : SnapshotTable
    {
        public const string ComputerField = "server_name";

        public ComputerDomainTable(string displayName, FieldDefinition[] fields)
            : base(displayName, fields)
        {
        }

        /// <summary>
        /// The column that names the computer or domain a row belongs to.
        /// </summary>
        public virtual string NameField
        {
            get { return ComputerField; }
        }

        public override FieldDefinition[] KeyFields
        {
            get
            {
                return new FieldDefinition[] {
                    base.KeyFields[0],
                    new FieldDefinition(NameField, String.Empty, FieldType.String, 64, FieldConstraint.PrimaryKey)
                };
            }
        }
    }
}
