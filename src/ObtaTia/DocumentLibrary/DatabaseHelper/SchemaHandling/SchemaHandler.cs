/*
 * Creates or upgrades the database's tables to a target version on one open connection. The stored
 * version is the highest value in the version table's first field, or 0 when that table is missing
 * or empty; when it already reaches the target, nothing changes. Each table of the target version
 * or below is then handled by what INFORMATION_SCHEMA lists for it: a table with no columns is
 * created whole, and an existing one gets ALTER TABLE for each newer field it lacks. Last, a row
 * with the new version and product text is written to the version table. QuoteName and
 * GetColumnDefinition give the name quoting and column types that differ between MySQL and the
 * other kinds.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary.DatabaseHelper.SchemaHandling
{
    /// <summary>
    /// Creates the tables of a database from their definitions and brings them up to a version: a
    /// missing table of that version is created with its fields of that version, an existing one
    /// gets its fields of the versions above the one the version table holds, and the new version
    /// is written to the version table. Fields without a name have no column.
    /// </summary>
    public static class SchemaHandler
    {
        /// <summary>
        /// Used for a string field whose Length is 0 or below: Length 0 gives NVARCHAR(255), or
        /// VARCHAR(255) on MySQL.
        /// </summary>
        private const int DefaultStringLength = 255;

        /// <summary>
        /// A table or column name as the database takes it whatever characters it holds.
        /// </summary>
        public static string QuoteName(string name, SqlGenerator.DbImplementation implementation)
        {
            // A quote character inside the name is doubled so it cannot end the quoted name: "a]b"
            // becomes "[a]]b]".
            if (implementation == SqlGenerator.DbImplementation.MySql)
            {
                return "`" + name.Replace("`", "``") + "`";
            }
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// The fields of the table that have a column in the given version: its key columns, then
        /// its named fields of that version.
        /// </summary>
        public static List<FieldDefinition> GetColumnFields(TableDefinition table, int version)
        {
            // Every key column of the table's kind comes first, whatever its name or version; only
            // the table's own fields are filtered.
            List<FieldDefinition> fields = new List<FieldDefinition>(table.KeyFields);
            foreach (FieldDefinition field in table.Fields)
            {
                // A field of a later version is left for the upgrade to that version.
                if (!String.IsNullOrEmpty(field.Name) && field.Version <= version)
                {
                    fields.Add(field);
                }
            }
            return fields;
        }

        /// <summary>
        /// Creates and upgrades the tables up to the given version; returns the version the
        /// database held before.
        /// </summary>
        public static int UpdateSchema(DatabaseConnectionSettings settings, TableDefinition[] tables,
            TableDefinition versionTable, int version, string productVersion)
        {
            SqlGenerator.DbImplementation implementation = GetImplementation(settings);
            using (DbConnection connection = settings.GetConnection())
            {
                connection.Open();
                // Stored version 0 makes every field count as newer than the database.
                int storedVersion = GetVersion(connection, implementation, versionTable);
                // No version row is written in this case: stored 5 with target 4 returns 5 and
                // leaves the schema as it is.
                if (storedVersion >= version)
                {
                    return storedVersion;
                }

                foreach (TableDefinition table in tables)
                {
                    if (table.Version > version)
                    {
                        continue;
                    }
                    List<string> columns = GetColumns(connection, implementation, table.TableName);
                    // An empty column list is taken as a missing table; it is created with all its
                    // fields up to the target, so no ALTER follows.
                    if (columns.Count == 0)
                    {
                        CreateTable(connection, implementation, table, version);
                        continue;
                    }
                    foreach (FieldDefinition field in GetColumnFields(table, version))
                    {
                        // Stored 2, target 4: missing fields of versions 3 and 4 are added, but a
                        // field of version 2 is not. Names are compared ignoring case, so a column
                        // that differs only in case counts as present.
                        if (field.Version > storedVersion && !columns.Exists(c => String.Equals(c, field.Name, StringComparison.OrdinalIgnoreCase)))
                        {
                            Execute(connection, "ALTER TABLE " + QuoteName(table.TableName, implementation) + " ADD "
                                + GetColumnDefinition(field, implementation));
                        }
                    }
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    // The version table needs at least two fields: the first takes the version
                    // number, the second the product version. Each upgrade adds a row, and
                    // GetVersion reads the MAX, so the highest version counts.
                    command.CommandText = String.Format("INSERT INTO {0} ({1}, {2}) VALUES (@version, @product)",
                        QuoteName(versionTable.TableName, implementation),
                        QuoteName(versionTable.Fields[0].Name, implementation),
                        QuoteName(versionTable.Fields[1].Name, implementation));
                    AddParameter(command, "@version", version);
                    AddParameter(command, "@product", productVersion);
                    command.ExecuteNonQuery();
                }
                return storedVersion;
            }
        }

        private static SqlGenerator.DbImplementation GetImplementation(DatabaseConnectionSettings settings)
        {
            return SqlGenerator.GetDatabaseImplementation(settings.DatabaseProvider, settings.ConnectionString);
        }

        private static int GetVersion(DbConnection connection, SqlGenerator.DbImplementation implementation, TableDefinition versionTable)
        {
            // A missing version table gives 0 without querying it.
            if (GetColumns(connection, implementation, versionTable.TableName).Count == 0)
            {
                return 0;
            }
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = String.Format("SELECT MAX({0}) FROM {1}",
                    QuoteName(versionTable.Fields[0].Name, implementation), QuoteName(versionTable.TableName, implementation));
                object version = command.ExecuteScalar();
                // MAX over no rows is NULL and arrives as DBNull, which also gives 0.
                return version == null || version is DBNull ? 0 : Convert.ToInt32(version);
            }
        }

        /// <summary>
        /// The column names of a table; none when the table does not exist.
        /// </summary>
        private static List<string> GetColumns(DbConnection connection, SqlGenerator.DbImplementation implementation, string tableName)
        {
            List<string> columns = new List<string>();
            using (DbCommand command = connection.CreateCommand())
            {
                // The table name goes in as a parameter.
                command.CommandText = "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @table";
                if (implementation == SqlGenerator.DbImplementation.MySql)
                {
                    // On MySQL, INFORMATION_SCHEMA covers every database on the server, so the
                    // lookup is kept to the connection's current database.
                    command.CommandText += " AND TABLE_SCHEMA = DATABASE()";
                }
                AddParameter(command, "@table", tableName);
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(reader.GetString(0));
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// Creates the table with the columns of its key and its named fields. Its key fields
        /// follow the key columns of its kind in its primary key, or in an index when the table
        /// lets them repeat.
        /// </summary>
        private static void CreateTable(DbConnection connection, SqlGenerator.DbImplementation implementation, TableDefinition table, int version)
        {
            List<string> columns = new List<string>();
            List<string> key = new List<string>();
            // Set only when a primary-key field is found among the table's own fields; key columns
            // of the table's kind alone make neither a primary key nor an index.
            bool keyFields = false;
            foreach (FieldDefinition field in GetColumnFields(table, version))
            {
                columns.Add(GetColumnDefinition(field, implementation));
                if (field.Constraint == TableDefinition.FieldConstraint.PrimaryKey)
                {
                    key.Add(QuoteName(field.Name, implementation));
                    keyFields |= Array.IndexOf(table.Fields, field) >= 0;
                }
            }
            // A table whose key fields may repeat gets the same columns as an index after it is
            // created.
            if (keyFields && table.PrimaryKey)
            {
                columns.Add("PRIMARY KEY (" + String.Join(", ", key) + ")");
            }

            string sql = "CREATE TABLE " + QuoteName(table.TableName, implementation) + " (" + String.Join(", ", columns) + ")";
            if (implementation == SqlGenerator.DbImplementation.MySql)
            {
                sql += " DEFAULT CHARSET=utf8mb4";
            }
            Execute(connection, sql);

            if (keyFields && !table.PrimaryKey)
            {
                // The index is named "IX_" followed by the table name.
                Execute(connection, "CREATE INDEX " + QuoteName("IX_" + table.TableName, implementation)
                    + " ON " + QuoteName(table.TableName, implementation) + " (" + String.Join(", ", key) + ")");
            }
        }

        private static string GetColumnDefinition(FieldDefinition field, SqlGenerator.DbImplementation implementation)
        {
            bool mySql = implementation == SqlGenerator.DbImplementation.MySql;
            string type;
            // String, and any value not named here, falls to the default branch and becomes a
            // string column of bounded length.
            switch (field.Type)
            {
                case TableDefinition.FieldType.Integer:
                    type = "INT";
                    break;
                case TableDefinition.FieldType.Long:
                    type = "BIGINT";
                    break;
                case TableDefinition.FieldType.Text:
                    type = mySql ? "LONGTEXT" : "NVARCHAR(MAX)";
                    break;
                case TableDefinition.FieldType.DateTime:
                    type = "DATETIME";
                    break;
                default:
                    type = (mySql ? "VARCHAR(" : "NVARCHAR(") + (field.Length > 0 ? field.Length : DefaultStringLength) + ")";
                    break;
            }
            // NotNull and PrimaryKey both give NOT NULL; only Nullable allows NULL.
            bool notNull = field.Constraint != TableDefinition.FieldConstraint.Nullable;
            return QuoteName(field.Name, implementation) + " " + type + (notNull ? " NOT NULL" : " NULL");
        }

        private static void Execute(DbConnection connection, string sql)
        {
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // ADO.NET providers take DBNull.Value, not null, as SQL NULL.
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
    }
}
