namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// The names under which the page and its items save their settings, for the configuration
    /// that reads them.
    /// </summary>
    public partial class RasSessionHistorySection
    {
        public const string SectionName = "RasSessionHistorySection";

        public static class ServerNameSection
        {
            public const string Caption = "rgconServer";
        }

        public static class UserNameSection
        {
            public const string Caption = "rgconUser";
        }

        public static class PortNameSection
        {
            public const string Caption = "rgcoConnectionType";
        }

        public static class LogonWithoutLogoffSection
        {
            public const string Caption = "rgchkUsePrefix";
        }

        public static class BytesSentSection
        {
            public const string Caption = "rgOperatorZaman";
        }

        public static class BytesReceivedSection
        {
            public const string Caption = "rgOperatorSessionTime";
        }

        public static class SessionLengthSection
        {
            public const string Caption = "rgOperatorStartDate";
        }
    }
}
