/*
 * Gives the section and each of its items a constant holding the Name string that
 * RasSessionHistorySection's InitializeComponent assigns to the control. Several values differ
 * from the item's class and field names: BytesSentItem.Name is "rgOperatorZaman", while the field
 * is rgOperatorBytesSent.
 */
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
            public const string Name = "rgconServer";
        }

        public static class UserNameItem
        {
            public const string Name = "rgconUser";
        }

        public static class PortNameItem
        {
            public const string Name = "rgcoConnectionType";
        }

        /// <summary>
        /// Equals the Name of the rgchkLogonWithoutLogoff field and the literal condition name
        /// added in UpdateQueries. Change all three together.
        /// </summary>
        public static class LogonWithoutLogoffItem
        {
            public const string Name = "rgchkUsePrefix";
        }

        public static class BytesSentItem
        {
            public const string Name = "rgOperatorZaman";
        }

        public static class BytesReceivedItem
        {
            public const string Name = "rgOperatorSessionTime";
        }

        public static class SessionLengthItem
        {
            public const string Name = "rgOperatorStartDate";
        }
    }
}
