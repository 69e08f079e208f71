using System;
using System.Collections.Generic;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Queries of the snapshots that the database holds.
    /// </summary>
    public static class CommonQueries
    {
        /// <summary>
        /// The list of snapshots, one row each, that the snapshot pages show.
        /// </summary>
        private const string SnapshotListTable = "ISMcProcessSnapshots";
        private const string SnapshotListField = "mcpsSnapshotId";

        /// <summary>
        /// The snapshot at the given position in the snapshot list, counted from the newest (1);
        /// 0 when the list holds fewer.
        /// </summary>
        public static int GetSnapshot(string databaseProvider, string connectionString, int position)
        {
            return GetSnapshot(databaseProvider, connectionString, position, 0, SnapshotListTable, SnapshotListField);
        }

        /// <summary>
        /// The snapshot number at the given position among those a table holds, counted from the
        /// newest (1); the default when the table holds fewer. Without a field name the table's
        /// snapshot column is read.
        /// </summary>
        public static int GetSnapshot(string databaseProvider, string connectionString, int position, int defaultSnapshot, string tableName, string fieldName)
        {
            SqlGenerator.DbImplementation implementation = SqlGenerator.GetDatabaseImplementation(databaseProvider, connectionString);
            string field = SchemaHandling.SchemaHandler.QuoteName(String.IsNullOrEmpty(fieldName) ? SnapshotTable.SnapshotField : fieldName, implementation);
            List<int> snapshots = new List<int>();
            using (DbConnection connection = new DatabaseConnectionSettings(connectionString, databaseProvider).GetConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = String.Format("SELECT DISTINCT {0} FROM {1} WHERE {0} IS NOT NULL ORDER BY {0} DESC",
                        field, SchemaHandling.SchemaHandler.QuoteName(tableName, implementation));
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            snapshots.Add(Convert.ToInt32(reader.GetValue(0)));
                        }
                    }
                }
            }
            return position >= 1 && position <= snapshots.Count ? snapshots[position - 1] : defaultSnapshot;
        }

        /// <summary>
        /// The snapshot as the snapshot list shows it: its number, its time and the name of the
        /// process that took it, else its description; empty when the list does not hold it.
        /// </summary>
        public static string GetSnapshotDescription(string databaseProvider, string connectionString, int snapshot)
        {
            using (DbConnection connection = new DatabaseConnectionSettings(connectionString, databaseProvider).GetConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT mcpsSnapshotId, mcpsSnapshotTime, mcpsDescription, mcpsProcessName FROM "
                        + SnapshotListTable + " WHERE mcpsSnapshotId = @snapshot";
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "@snapshot";
                    parameter.Value = snapshot;
                    command.Parameters.Add(parameter);
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            return String.Empty;
                        }
                        string name = reader.IsDBNull(3) ? String.Empty : reader.GetString(3);
                        if (name.Length == 0 && !reader.IsDBNull(2))
                        {
                            name = reader.GetString(2);
                        }
                        return String.Format("{0} ({1}) - {2}", reader.GetValue(0), reader.GetValue(1), name);
                    }
                }
            }
        }
    }
}
