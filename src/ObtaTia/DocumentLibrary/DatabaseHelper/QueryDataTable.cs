namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// The rows of a query, read when the table is made, on a connection of its own settings.
    /// </summary>
    public class QueryDataTable : FillDataTable
    {
        public QueryDataTable(DatabaseConnectionSettings settings, string query)
            : this(settings.ConnectionString, settings.DatabaseProvider, query)
        {
        }

        /// <summary>
        /// The adapter opens the new connection for the read and closes it again.
        /// </summary>
        public QueryDataTable(string connectionString, string databaseProvider, string query)
            : base(new DatabaseConnectionSettings(connectionString, databaseProvider).GetConnection(), databaseProvider, query)
        {
        }
    }
}
