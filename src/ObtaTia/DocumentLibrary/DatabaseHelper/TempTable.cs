using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A table of the database that holds a list of values for the queries that read it: Fill
    /// replaces its rows with the keys of a list, one row each, in its one field.
    /// </summary>
    public class TempTable<T>
    {
        private readonly string m_TableName;
        private readonly string m_FieldName;

        /// <summary>
        /// With no field name the field is "param".
        /// </summary>
        public TempTable(string tableName, string fieldName, TableDefinition.FieldType fieldType)
        {
            m_TableName = tableName;
            m_FieldName = string.IsNullOrEmpty(fieldName) ? "param" : fieldName;
        }

        public void Fill(DbConnectionEx connection, SortedList<T, bool> values)
        {
            DbConnection dbConnection = connection.DbConnection;
            if (dbConnection.State != ConnectionState.Open)
            {
                dbConnection.Open();
            }
            using (DbCommand command = dbConnection.CreateCommand())
            {
                command.CommandText = "DELETE FROM " + m_TableName;
                command.ExecuteNonQuery();
            }
            foreach (T value in values.Keys)
            {
                using (DbCommand command = dbConnection.CreateCommand())
                {
                    command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES (@value)", m_TableName, m_FieldName);
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@value";
                    parameter.Value = value;
                    command.Parameters.Add(parameter);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
