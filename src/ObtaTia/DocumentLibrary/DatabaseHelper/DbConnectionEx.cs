/*
 * Pairs the connection built from one settings object with the provider name copied from those
 * same settings, and Dispose disposes that connection when there is one.
 */
using System;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A connection together with the invariant name of its provider, which the data adapters
    /// need.
    /// </summary>
    public class DbConnectionEx : IDisposable
    {
        private readonly DbConnection m_Connection;
        private readonly string m_DatabaseProvider;

        public DbConnectionEx(DatabaseConnectionSettings settings)
        {
            // GetConnection returns null while the provider or connection string is empty, so the
            // property and the cast can hand back null, and Dispose skips it.
            m_Connection = settings.GetConnection();
            m_DatabaseProvider = settings.DatabaseProvider;
        }

        public DbConnection DbConnection
        {
            get { return m_Connection; }
        }

        public string DatabaseProvider
        {
            get { return m_DatabaseProvider; }
        }

        public static explicit operator DbConnection(DbConnectionEx connection)
        {
            return connection.m_Connection;
        }

        public void Dispose()
        {
            if (m_Connection != null)
            {
                m_Connection.Dispose();
            }
        }
    }
}
