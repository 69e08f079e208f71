namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// The names under which the page and its items save their settings, for the configuration
    /// that reads them.
    /// </summary>
    public partial class RasSessionHistorySection
    {
        public const string SectionName = "RasSessionHistorySection";

        public static class ServerNameItem
        {
            public const string Caption = "rgconServer";
        }

        public static class UserNameItem
        {
            public const string Caption = "rgconUser";
        }

        public static class PortNameItem
        {
            public const string Caption = "rgcoConnectionType";
        }

        public static class LogonWithoutLogoffItem
        {
            public const string Caption = "rgchkUsePrefix";
        }

        public static class BytesSentItem
        {
            public const string Caption = "rgOperatorZaman";
        }

        public static class BytesReceivedItem
        {
            public const string Caption = "rgOperatorSessionTime";
        }

        public static class SessionLengthItem
        {
            public const string Caption = "rgOperatorStartDate";
        }
    }
}
