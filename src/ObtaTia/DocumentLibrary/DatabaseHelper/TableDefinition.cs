using System;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A table of the database, described by its fields; the schema handling creates it and adds
    /// the fields of later versions. The table is named after its class.
    /// </summary>
    public class TableDefinition
    {
        /// <summary>
        /// The kinds of values a field holds.
        /// </summary>
        public enum FieldType
        {
            Integer,
            Long,
            String,
            Text,
            DateTime
        }

        /// <summary>
        /// What a field allows. A key field is part of the table's key, ahead of which stand the
        /// key columns of the table's kind; some names mean the same constraint.
        /// </summary>
        public enum FieldConstraint
        {
            Nullable = 0,
            NotNull = 1,
            NotNullable = NotNull,
            PrimaryKey = 2,
            Primary = PrimaryKey
        }

        /// <summary>
        /// The database version the table came with.
        /// </summary>
        protected int _Version;

        /// <summary>
        /// False for a table whose key fields may repeat: the key is then an index, not a primary
        /// key.
        /// </summary>
        protected bool _PrimaryKey = true;

        private readonly string m_DisplayName;
        private readonly FieldDefinition[] m_Fields;

        public TableDefinition(FieldDefinition[] fields)
            : this(String.Empty, fields)
        {
        }

        public TableDefinition(string displayName, FieldDefinition[] fields)
        {
            m_DisplayName = displayName;
            m_Fields = fields;
        }

        public virtual string TableName
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// The name shown for the table; the table name when none is given.
        /// </summary>
        public string DisplayName
        {
            get { return String.IsNullOrEmpty(m_DisplayName) ? TableName : m_DisplayName; }
        }

        /// <summary>
        /// The fields as the definition gives them, nameless ones included.
        /// </summary>
        public FieldDefinition[] Fields
        {
            get { return m_Fields; }
        }

        public int Version
        {
            get { return _Version; }
        }

        public bool PrimaryKey
        {
            get { return _PrimaryKey; }
        }

        /// <summary>
        /// The columns that the kind of table puts ahead of its fields: none for a plain table.
        /// </summary>
        public virtual FieldDefinition[] KeyFields
        {
            get { return new FieldDefinition[0]; }
        }
    }
}
