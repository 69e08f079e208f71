using System.Data;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// The rows of a query, read when the table is made.
    /// </summary>
    public class QueryDataTable : DataTable
    {
        public QueryDataTable(DatabaseConnectionSettings settings, string query)
            : this(settings.ConnectionString, settings.DatabaseProvider, query)
        {
        }

        public QueryDataTable(string connectionString, string databaseProvider, string query)
        {
            using (DbConnection connection = new DatabaseConnectionSettings(connectionString, databaseProvider).GetConnection())
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = query;
                    using (DbDataAdapter adapter = DbProviderFactories.GetFactory(databaseProvider).CreateDataAdapter())
                    {
                        adapter.SelectCommand = command;
                        adapter.Fill(this);
                    }
                }
            }
        }
    }
}
