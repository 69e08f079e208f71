#region Using directives

using System;
using System.Windows.Forms;

using ObtaTia.DocumentConfigurations.Properties;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.DocumentLibrary.DatabaseHelper;

#if XPF64
using NativeLibrary_x64 = NativeLibrary;
#elif XPF32
using NativeLibrary_x32 = NativeLibrary;
#endif

#endregion

namespace ObtaTia.DocumentConfigurations.DocumentConfigurations
{
    /// <summary>
    /// abstract class SnapshotEvolutionConfiguration
    /// </summary>
    [IconAttribute( 4 )] 
    public abstract class SnapshotEvolutionConfiguration : DocumentConfigurations.DatabaseReportConfiguration
    {
        private int nTimeCondition;
        private int nDaysBefore;
        private string m_strDateTimeOlder;

        #region Pages

        /// <summary>
        /// AddPages
        /// </summary>
        protected override void AddPages()
        {
            AddPage( ReportNames.ReportTitles.SnapshotSelection, Resources.Time, typeof( SnapshotEvolutionSection ) );
            base.AddPages();
        }

        #endregion

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="configuration"></param>
        public override void Load(System.Xml.XmlDocument configuration)
        {
            base.Load( configuration );

            XmlSection section = GetSection( ConfigurationSections.SnapshotEvolutionSection.SectionName );
                        
            nTimeCondition = section.ReadInt(ConfigurationSections.SnapshotEvolutionSection.SectionTimeCondition, nTimeCondition);
            nDaysBefore = section.ReadInt(ConfigurationSections.SnapshotEvolutionSection.SectionDaysBefore, nDaysBefore);
            m_strDateTimeOlder = section.ReadString(ConfigurationSections.SnapshotEvolutionSection.SectionDatetimeOlder, m_strDateTimeOlder); 
        }

        /// <summary>
        /// TimeCondition
        /// </summary>
        public string TimeCondition
        {
            get
            {
                switch (nTimeCondition)
                {
                    case 0:
                        return m_strDateTimeOlder != String.Empty ? String.Format(" AND {0}<=i.DateTime ", ToSqlLiteral(m_strDateTimeOlder)) : String.Empty;
                    case 2:
                        DateTime date = DateTime.Today - new TimeSpan(nDaysBefore, 0, 0, 0, 0);
                        return String.Format(" AND '{0}'<=i.DateTime ", GetSqlTime(date));
                    case 1:
                    default:
                        return string.Empty;
                }
            }
        }

        private static string ToSqlLiteral(string value)
        {
            string text = (value ?? string.Empty).Trim();
            if (text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'')
                text = text.Substring(1, text.Length - 2);
            return "'" + text.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Profile
        /// </summary>
        public override string Profile
        {
            get
            {
                return ProfileModes.Snapshot;
            }
        }

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <returns>Nothing</returns>
        protected SnapshotEvolutionConfiguration()
        {
            nDaysBefore = 30;
            m_strDateTimeOlder = string.Empty;
        }
        #endregion
    }

}
