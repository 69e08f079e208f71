#region Using directives

using System.Windows.Forms;

#if XPF64
using NativeLibrary_x64 = NativeLibrary;
#elif XPF32
using NativeLibrary_x32 = NativeLibrary;
#endif

using ObtaTia.DocumentConfigurations.Properties;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.DocumentLibrary.DatabaseHelper;

using ComputerReportSupport;

using DevExpress.XtraReports.UI;

#endregion

namespace ObtaTia.DocumentConfigurations.DocumentConfigurations
{
    /// <summary>
    /// class ComputerReportConfiguration
    /// </summary>
    public abstract class ComputerReportConfiguration : SnapshotReportConfiguration
    {
        private ComputerReportHelper m_Helper;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <returns>Nothing</returns>
        public ComputerReportConfiguration()
        {
            m_Helper = new ComputerReportHelper( this );
        }

        #region Pages
        /// <summary>
        /// AddPages
        /// </summary>
        protected override void AddPages()
        {
            if (!DisableSortFilter)
                ComputerReportHelper.AddComputerPages(this);
            base.AddPages();
        }
        #endregion
        
        /// <summary>
        /// Load
        /// </summary>
        public override void Load(System.Xml.XmlDocument configuration)
        {
            base.Load( configuration );
            m_Helper.LoadParameters();
        }

        #region Helper properties

        /// <summary>
        /// GroupingField
        /// </summary>
        public string GroupingField
        {
            get
            {
                return m_Helper.GetGroupingField();
            }
        }
        /// <summary>
        /// GroupFieldSortOrder
        /// </summary>
        public XRColumnSortOrder GroupFieldSortOrder
        {
            get
            {
                return m_Helper.GetSortOrder();
            }
        }

        /// <summary>
        /// SelectedSortFields
        /// </summary>
        public string SelectedSortFields
        {
            get
            {
                return m_Helper.BuildSortFields();
            }
        }

        /// <summary>
        /// OrderClause
        /// </summary>
        public string OrderClause
        {
            get
            {
                return string.Format( " ORDER BY g.{0}, {1}", GroupingField, SelectedSortFields );
            }
        }

        /// <summary>
        /// SelectFrom
        /// </summary>
        public string SelectFrom
        {
            get
            {
                return m_Helper.GetSelectFrom();
            }
        }

        /// <summary>
        /// SelectWhere
        /// </summary>
        public string SelectWhere
        {
            get
            {
                return m_Helper.BuildWhereClause();
            }
        }
        #endregion

        #region GenerateQuery method

        /// <summary>
        /// GenerateSimpleQuery
        /// </summary>
        /// <param name="queryTemplate"></param>
        /// <param name="conditions"></param>
        /// <returns></returns>
        protected string GenerateSimpleQuery( string queryTemplate, string conditions)
        {
            return string.Format(queryTemplate, GroupingField,
                SelectFrom, SelectWhere, m_Snapshot, conditions, OrderClause);
        }
        #endregion

        /// <summary>
        /// GroupFields
        /// </summary>
        public override SortGroupField[] GroupFields
        {
            get
            {
                return ComputerReportHelper.DefaultGroupFields;
            }
        }

        /// <summary>
        /// PrepareDatabaseReport
        /// </summary>
        protected override void PrepareDatabaseReport(ReportBase report)
        {
            base.PrepareDatabaseReport(report);
            report.PageFooterDescription = CommonQueries.GetSnapshotDescription(m_DatabaseProvider, m_ConnectionString, m_Snapshot);
            report.GroupFieldSortOrder = m_Helper.GetSortOrder();
        }

        /// <summary>
        /// AddGlobalDescriptions
        /// </summary>
        /// <param name="sectionDescription"></param>
        public string AddGlobalDescriptions(string sectionDescription)
        {
            return AddGlobalDescriptions(sectionDescription, string.Empty);
        }

        /// <summary>
        /// AddGlobalDescriptions
        /// </summary>
        /// <param name="sectionDescription"></param>
        /// <param name="titleHeader"></param>
        protected string AddGlobalDescriptions(string sectionDescription, string titleHeader)
        {
            return m_Helper.BuildGlobalDescription(sectionDescription, titleHeader);
        }

        #region Properties
        // Checked if derived reports need to hide the filter and sort pages
        /// <summary>
        /// DisableSortFilter
        /// </summary>
        protected virtual bool DisableSortFilter
        {
            get 
            {
                return false;
            }
        }
        
        /// <summary>
        /// DisplaySectionComputerFilter
        /// </summary>
        public override bool DisplaySectionComputerFilter
        {
            get
            {
                return base.DisplaySectionComputerFilter;
            }
        }
        #endregion
    }
}
