/*
 * Runs a query and loads its result rows into the table itself while it is being constructed. The
 * data adapter comes from the provider factory named by the provider string.
 */
using System.Data;
using System.Data.Common;


namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    public class FillDataTable : DataTable
    {
        public FillDataTable(DbConnectionEx cnx, string query)
            : this((DbConnection)cnx, cnx.DatabaseProvider, query)
        {
        }

        public FillDataTable(DbConnection cnx, string databaseProvider, string query)
        {
            using (DbCommand command = cnx.CreateCommand())
            {
                command.CommandText = query;

                // GetFactory throws if that provider name is not registered.
                using (DbDataAdapter adapter = DbProviderFactories.GetFactory(databaseProvider).CreateDataAdapter())
                {
                    adapter.SelectCommand = command;

                    // Fill writes the rows into this instance, so the constructed object holds the
                    // query result.
                    adapter.Fill(this);
                }
            }
        }
    }
}
