using System.Windows.Forms;
using Microsoft.Win32;
using ObtaTia.DocumentConfigurations;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    public class EventFilterSection : GenericEventSection
    {
        public EventFilterSection()
            : base()
        {
            // These options are hidden for this filter.
            Detailed.Visible = false;
            Computer.Visible = false;
        }

        protected override void UpdateQueries()
        {
            // Cleared first so that sources of logs that were unchecked since the last call do not
            // stay in the list.
            Source.ComboBoxItems.Clear();
            // Each log's event sources are the subkeys of its key under this path in the local
            // machine hive. This key is opened without a null check, so it must exist; it and each
            // log's key are closed when done.
            using RegistryKey EventLogSourceKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\EventLog");
            int logIndex;
            RegistryKey LogNameKey;
            string[] SourceNames;
            foreach (string intLog in m_InternalLogNamesToItem.Keys)
            {
                logIndex = -1;
                if (m_InternalLogNamesToItem.TryGetValue(intLog, out logIndex)
                    && Logs.Items[logIndex].CheckState == CheckState.Checked)
                {
                    using (LogNameKey = EventLogSourceKey.OpenSubKey(intLog))
                    // A checked log without a key of its own here adds no sources instead of
                    // failing.
                    if (LogNameKey != null)
                    {
                        SourceNames = LogNameKey.GetSubKeyNames();
                        foreach (string SourceName in SourceNames)
                        {
                            Source.ComboBoxItems.Add(SourceName);
                        }
                    }
                }
            }
        }
    }
}
