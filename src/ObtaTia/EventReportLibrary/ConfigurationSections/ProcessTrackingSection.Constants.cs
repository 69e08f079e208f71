namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// The queries of the process lists and the names the page saves them under.
    /// </summary>
    public partial class ProcessTrackingSection
    {
        /// <summary>
        /// Each process list is saved under this name followed by its index in
        /// cmbProcessActionName, which the configuration reads.
        /// </summary>
        private readonly string myConfigName = "ListOfProcessIndexFilter";

        /// <summary>
        /// The processes started in the events ({0} a line break, {1} the filter, {2} the order).
        /// </summary>
        private const string PROCESS_DEFINITIONS_QUERY = "SELECT DISTINCT Param2 FROM ET_Events{0}WHERE {1}{0}{2}";
        private const string PROCESS_DEFINITIONS_FILTER = "EventID = 592 AND Source = 'Security' AND Param2 IS NOT NULL";
        private const string PROCESS_DEFINITIONS_ORDER = "ORDER BY Param2";

        /// <summary>
        /// The computers: {0} the column, {1} the table and {2} the order.
        /// </summary>
        private const string COMPUTERS_QUERY = "SELECT DISTINCT {0} FROM {1} ORDER BY {2}";

        /// <summary>
        /// The processes started on one computer ({0} a line break, {1} the computer condition,
        /// {2} the end).
        /// </summary>
        private const string COMPUTER_PROCESSES_QUERY = "SELECT DISTINCT Param2 FROM ET_Events{0}WHERE EventID = 592 AND Source = 'Security' AND Param2 IS NOT NULL{0}{1}{2}";
        private const string COMPUTER_PROCESSES_CONDITION = "AND Computer = '{0}'";
        private const string COMPUTER_PROCESSES_ORDER = "\r\nORDER BY Param2";

        /// <summary>
        /// The start of a workstation id written in hexadecimal.
        /// </summary>
        private const string HEX_WORKSTATION_ID_PREFIX = "0x";
    }
}
