/*
 * Narrows the database report to one history snapshot. It adds a Time page ahead of the base
 * pages. After the base Load has set the connection fields, it lists the entries of
 * vis_HistorySubject in SubjectID order and uses GetSnapshot to resolve the saved choice into
 * m_Snapshot.
 */
using System;

using DevExpress.XtraPrinting;
using System.Xml;

using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.DocumentConfigurations.DocumentConfigurations
{
    public abstract class SnapshotReportConfiguration : DatabaseReportConfiguration
    {
        protected int m_Snapshot;

        protected SnapshotReportConfiguration()
        {
            // Stays 1 until Load replaces it.
            m_Snapshot = 1;
        }

        protected override void AddPages()
        {
            AddPage(Language.DocumentConfigurations_Time, ObtaTia.DocumentConfigurations.Properties.Resources.Time,
                typeof(SnapshotSection));
            base.AddPages();
        }

        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);
            // Must follow base.Load, which sets the connection fields used here. Because rows are
            // ordered by SubjectID, a relative position of 0 picks the largest SubjectID.
            System.Data.DataTable snapshotTable = new QueryDataTable(m_ConnectionString, m_DatabaseProvider,
                "SELECT SubjectID, SubjectName FROM vis_HistorySubject ORDER BY SubjectID");
            // Becomes -1 when no ID was saved and no valid relative position applies.
            m_Snapshot = GetSnapshot(GetSection("ChooseSnapshotForReport"), "Snapshot", snapshotTable);
        }


        public override string Profile
        {
            get
            {
                return ProfileModes.Snapshot;
            }
        }

        public override string DescriptionReportFooter
        {
            get
            {
                return String.Empty;
            }
        }
    }
}
