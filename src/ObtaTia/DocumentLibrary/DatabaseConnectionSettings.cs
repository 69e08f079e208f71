using System.Data;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// A connection string and the invariant name of the ADO.NET provider it is for.
    /// </summary>
    public class DatabaseConnectionSettings
    {
        private string m_ConnectionString;
        private string m_DatabaseProvider;

        public DatabaseConnectionSettings()
        {
        }

        public DatabaseConnectionSettings(string connectionString, string databaseProvider)
        {
            m_ConnectionString = connectionString;
            m_DatabaseProvider = databaseProvider;
        }

        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set { m_ConnectionString = value; }
        }

        public string DatabaseProvider
        {
            get { return m_DatabaseProvider; }
            set { m_DatabaseProvider = value; }
        }

        /// <summary>
        /// A new closed connection from the provider's factory; null while the provider or the
        /// connection string is missing.
        /// </summary>
        public DbConnection GetConnection()
        {
            if (string.IsNullOrEmpty(m_DatabaseProvider) || string.IsNullOrEmpty(m_ConnectionString))
            {
                return null;
            }
            DbConnection connection = DbProviderFactories.GetFactory(m_DatabaseProvider).CreateConnection();
            connection.ConnectionString = m_ConnectionString;
            if (DatabaseHelper.SqlGenerator.GetDatabaseImplementation(m_DatabaseProvider, m_ConnectionString) == DatabaseHelper.SqlGenerator.DbImplementation.MySql)
            {
                // A backslash in a string literal is plain text there, as on SQL Server, and the
                // provider sends parameters in that mode.
                connection.ConnectionString = m_ConnectionString + ";No Backslash Escapes=true";
                connection.StateChange += delegate(object sender, StateChangeEventArgs e)
                {
                    if (e.CurrentState == ConnectionState.Open)
                    {
                        using (DbCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "SET SESSION sql_mode = CONCAT(@@sql_mode, ',NO_BACKSLASH_ESCAPES')";
                            command.ExecuteNonQuery();
                        }
                    }
                };
            }
            return connection;
        }
    }
}
