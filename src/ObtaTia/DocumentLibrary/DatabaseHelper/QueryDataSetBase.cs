using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// A data set filled by a query: UpdateDataSource reads the query's rows into the table
    /// "Table" and translates its fields. While disabled, or without a query, connection or
    /// provider, it keeps what it holds.
    /// </summary>
    public class QueryDataSetBase : DataSet
    {
        /// <summary>
        /// The kinds of statistics a report asks of its data; kept with the data set.
        /// </summary>
        public enum StatisticsType
        {
            None,
            Column,
            Count,
            Min,
            TableColumnGroups
        }

        /// <summary>
        /// The value that leaves a data set to be filled by hand, at run time.
        /// </summary>
        protected const bool Manual = true;

        protected string m_ConnectionString;
        protected string m_DatabaseProvider;
        protected string m_Query;
        protected bool m_bDisabled;

        public FieldTranslator.TranslateFields FieldTranslation;

        public string ColumnField;
        public Collection<string> ColumnGroupFields;
        public int Columns;
        public string FieldStat;
        public string StatGroupField;
        public bool StatsOnly;
        public StatisticsType StatsType;

        public QueryDataSetBase()
        {
            DataSetName = "QueryDataSet";
        }

        public string Query
        {
            get { return m_Query; }
        }

        /// <summary>
        /// Sets the query with its connection and reads its rows.
        /// </summary>
        public void Fill(string connectionString, string databaseProvider, string query)
        {
            m_ConnectionString = connectionString;
            m_DatabaseProvider = databaseProvider;
            m_Query = query;
            m_bDisabled = false;
            UpdateDataSource();
        }

        public void UpdateDataSource()
        {
            if (m_bDisabled || string.IsNullOrEmpty(m_Query) || string.IsNullOrEmpty(m_ConnectionString) || string.IsNullOrEmpty(m_DatabaseProvider))
            {
                return;
            }

            Tables.Clear();
            using (DbConnection connection = new DatabaseConnectionSettings(m_ConnectionString, m_DatabaseProvider).GetConnection())
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = m_Query;
                    using (DbDataAdapter adapter = DbProviderFactories.GetFactory(m_DatabaseProvider).CreateDataAdapter())
                    {
                        adapter.SelectCommand = command;
                        adapter.Fill(this);
                    }
                }
            }

            if (FieldTranslation != null)
            {
                foreach (DataTable table in Tables)
                {
                    FieldTranslation(table);
                }
            }
        }
    }
}
