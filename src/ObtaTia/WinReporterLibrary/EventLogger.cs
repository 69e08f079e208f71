using System.Diagnostics;

namespace ObtaTia.WinReporterLibrary
{
    /// <summary>
    /// Writes the program's events to the application event log, each with the text of its code
    /// filled with its parameters.
    /// </summary>
    internal static class EventLogger
    {
        private const string Source = "ObtaTia";

        public static void WriteEvent(EventCode code, object[] parameters)
        {
            string text;
            EventLogEntryType type = EventLogEntryType.Information;
            switch (code)
            {
                case EventCode.PollingStarted:
                    text = Properties.Resources.EVENT_POLLING_STARTED;
                    break;
                case EventCode.PollingDone:
                    text = Properties.Resources.EVENT_POLLING_DONE;
                    break;
                default:
                    text = Properties.Resources.EVENT_DOMAIN_EXCEPTION;
                    type = EventLogEntryType.Warning;
                    break;
            }
            EventLog.WriteEntry(Source, string.Format(text, parameters), type, (int)code);
        }
    }
}
