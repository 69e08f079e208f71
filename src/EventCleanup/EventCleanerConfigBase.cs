using System.Xml;
using ObtaTia.DocumentConfigurations;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace EventCleanup
{
    /// <summary>
    /// The settings of an event cleanup: the database on the Database page, and on the cleanup
    /// page the database name and the operation (1 also deletes the events older than
    /// ConfigurationDays days). Its document runs the cleanup in an EventCleanerFormBase window
    /// and is the progress that window reports.
    /// </summary>
    public abstract class EventCleanerConfigBase : DocumentConfiguration
    {
        private int m_Operation;
        private int m_ConfigurationDays;
        private string m_DatabaseName;
        private string m_DatabaseProvider;
        private string m_ConnectionString;

        public int Operation
        {
            get { return m_Operation; }
        }

        public int ConfigurationDays
        {
            get { return m_ConfigurationDays; }
        }

        public string DatabaseName
        {
            get { return m_DatabaseName; }
        }

        public string DatabaseProvider
        {
            get { return m_DatabaseProvider; }
        }

        public string ConnectionString
        {
            get { return m_ConnectionString; }
        }

        protected override void AddPages()
        {
            AddPage(Language.DocumentConfigurations_Database, ObtaTia.DocumentConfigurations.Properties.Resources.Database,
                typeof(DatabaseSection), false, null);
            AddPage("EventCleanup", ObtaTia.DocumentConfigurations.Properties.Resources.EventCleanup,
                typeof(EventCleanerSection));
        }

        public override void Load(XmlDocument configuration)
        {
            base.Load(configuration);
            m_ConnectionString = ReadString("ConnectionString", "");
            m_DatabaseProvider = ReadString("DatabaseProvider", DatabaseSettingsControl.SqlServerProvider);
            m_DatabaseName = ReadString("DatabaseName", "");
            m_Operation = ReadInt("Operation", 0);
            m_ConfigurationDays = ReadInt("ConfigurationDays", EventCleanerSection.DefaultDays);
        }

        /// <summary>
        /// Shows the cleanup window, runs the cleanup into it and gives the progress it reported.
        /// </summary>
        public override object GetDocument()
        {
            EventCleanerFormBase form = new EventCleanerFormBase();
            form.Text = Title;
            form.Show();
            new EventCleanerRunner(this).Start(form);
            return form.ProgressText;
        }
    }
}
