/*
 * Holds a query with its connection string, database provider and field translation, and calls
 * UpdateDataSource whenever these are set through a constructor other than the parameterless one
 * or through either property setter.
 */
using System.ComponentModel;
using DevExpress.XtraTreeList;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    public class QueryDataSet : QueryDataSetBase
    {
        /// <summary>
        /// Sets no connection, provider or query, and does not call UpdateDataSource.
        /// </summary>
        public QueryDataSet()
            : base()
        {
        }

        /// <summary>
        /// Chains with a null field translation.
        /// </summary>
        public QueryDataSet(string connectionString, string databaseProvider, string query)
            : this(null, connectionString, databaseProvider, query)
        { }

        public QueryDataSet(
            FieldTranslator.TranslateFields fieldTranslation,
            string connectionString,
            string databaseProvider,
            string query)
        {
            // All four values are assigned before UpdateDataSource, so it runs with the complete
            // settings.
            m_ConnectionString = connectionString;
            m_DatabaseProvider = databaseProvider;
            m_Query = query;
            FieldTranslation = fieldTranslation;
            UpdateDataSource();
        }

        public QueryDataSet(DatabaseConnectionSettings cnxSettings, string query)
            : this(null, cnxSettings, query)
        { }

        public QueryDataSet(
            FieldTranslator.TranslateFields fieldTranslation,
            DatabaseConnectionSettings cnxSettings,
            string query
            )
        {
            // The values are copied out of cnxSettings, so later changes to that object are not
            // seen here; a null cnxSettings throws here.
            m_ConnectionString = cnxSettings.ConnectionString;
            m_DatabaseProvider = cnxSettings.DatabaseProvider;
            m_Query = query;
            FieldTranslation = fieldTranslation;
            UpdateDataSource();
        }

        [Category("Query settings"), Description("")]
        public virtual string ConnectionString
        {
            get { return m_ConnectionString; }
            set
            {
                m_ConnectionString = value;
                // Runs on every assignment, even when the value is unchanged.
                UpdateDataSource();
            }
        }

        [Category("Query settings"), Description("")]
        public virtual string DatabaseProvider
        {
            get { return m_DatabaseProvider; }
            set
            {
                // Setting both properties calls UpdateDataSource twice, the first time with only
                // one value new.
                m_DatabaseProvider = value;
                UpdateDataSource();
            }
        }
    }
}
