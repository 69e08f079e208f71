/*
 * Collects the first column of a query's rows as a sorted set of distinct keys. It stores them in
 * a SortedList whose values are only ever set to true. Rows are read through FillDataTable.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;


namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    public class FillSet<TKey> : SortedList<TKey, bool>
    {
        public FillSet()
        {
        }

        public FillSet(DbConnectionEx cnx, string query)
            : this(cnx.DbConnection, cnx.DatabaseProvider, query)
        {
        }

        public FillSet(DbConnection cnx, string databaseProvider, string query)
        {
            PopulateSet(cnx, databaseProvider, query);
        }

        /// <summary>
        /// Adds to any entries already present rather than replacing them.
        /// </summary>
        public void Populate(DbConnectionEx cnx, string query)
        {
            PopulateSet((DbConnection)cnx, cnx.DatabaseProvider, query);
        }

        public void PopulateSet(DbConnection cnx, string databaseProvider, string query)
        {
            DataTable table = new FillDataTable(cnx, databaseProvider, query);

            foreach (DataRow row in table.Rows)
            {
                // Assigning through the indexer makes a repeated key overwrite its entry instead
                // of throwing. A DBNull, or a column type other than TKey (for example long when
                // TKey is int), fails this cast.
                this[(TKey)row[0]] = true;
            }
        }
    }
}
