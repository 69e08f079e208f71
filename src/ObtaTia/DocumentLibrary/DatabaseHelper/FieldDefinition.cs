using System;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A field of a table definition: its column name, type, length and constraint.
    /// </summary>
    public class FieldDefinition
    {
        /// <summary>
        /// The database version the field came with.
        /// </summary>
        protected int _Version;

        private readonly string m_Name;
        private readonly string m_DisplayName;
        private readonly TableDefinition.FieldType m_Type;
        private readonly int m_Length;
        private readonly TableDefinition.FieldConstraint m_Constraint;

        /// <summary>
        /// A length of -1 leaves the type's own length.
        /// </summary>
        public FieldDefinition(string fieldName, string displayName, TableDefinition.FieldType fieldType, int fieldLength, TableDefinition.FieldConstraint constraint)
        {
            m_Name = fieldName;
            m_DisplayName = displayName;
            m_Type = fieldType;
            m_Length = fieldLength;
            m_Constraint = constraint;
        }

        public string Name
        {
            get { return m_Name; }
        }

        /// <summary>
        /// The name shown for the field; the field name when none is given.
        /// </summary>
        public string DisplayName
        {
            get { return String.IsNullOrEmpty(m_DisplayName) ? m_Name : m_DisplayName; }
        }

        public TableDefinition.FieldType Type
        {
            get { return m_Type; }
        }

        public int Length
        {
            get { return m_Length; }
        }

        public TableDefinition.FieldConstraint Constraint
        {
            get { return m_Constraint; }
        }

        public int Version
        {
            get { return _Version; }
        }
    }
}
