using System;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A table whose rows belong to a snapshot: its first column is the snapshot number.
    /// </summary>
    public class SnapshotTable : TableDefinition
    {
        public const string SnapshotField = "id_snapshot";

        public SnapshotTable(FieldDefinition[] fields)
            : this(String.Empty, fields)
        {
        }

        public SnapshotTable(string displayName, FieldDefinition[] fields)
            : base(displayName, fields)
        {
        }

        public override FieldDefinition[] KeyFields
        {
            get
            {
                return new FieldDefinition[] {
                    new FieldDefinition(SnapshotField, String.Empty, FieldType.Integer, -1, FieldConstraint.PrimaryKey)
                };
            }
        }
    }
}
