namespace ObtaTia.EventReportLibrary.Properties
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class Resources {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    resourceMan = new System.Resources.ResourceManager("ObtaTia.EventReportLibrary.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AccessType {
            get {
                return ResourceManager.GetString("AccessType", resourceCulture);
            }
        }

        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }

        internal static string AllProcesses {
            get {
                return ResourceManager.GetString("AllProcesses", resourceCulture);
            }
        }

        internal static string Approved {
            get {
                return ResourceManager.GetString("Approved", resourceCulture);
            }
        }

        internal static string AverageTimePerSession {
            get {
                return ResourceManager.GetString("AverageTimePerSession", resourceCulture);
            }
        }

        internal static string AverageTimePerWeek {
            get {
                return ResourceManager.GetString("AverageTimePerWeek", resourceCulture);
            }
        }

        internal static string AverageTimePerWorkingDay {
            get {
                return ResourceManager.GetString("AverageTimePerWorkingDay", resourceCulture);
            }
        }

        internal static string BytesReceived {
            get {
                return ResourceManager.GetString("BytesReceived", resourceCulture);
            }
        }

        internal static string BytesReceivedKo {
            get {
                return ResourceManager.GetString("BytesReceivedKo", resourceCulture);
            }
        }

        internal static string BytesSent {
            get {
                return ResourceManager.GetString("BytesSent", resourceCulture);
            }
        }

        internal static string BytesSentKo {
            get {
                return ResourceManager.GetString("BytesSentKo", resourceCulture);
            }
        }

        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }

        internal static string ClientName {
            get {
                return ResourceManager.GetString("ClientName", resourceCulture);
            }
        }

        internal static string Computer {
            get {
                return ResourceManager.GetString("Computer", resourceCulture);
            }
        }

        internal static string ComputerADContainer {
            get {
                return ResourceManager.GetString("ComputerADContainer", resourceCulture);
            }
        }

        internal static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }

        internal static string ComputerStartStopConfig_Title {
            get {
                return ResourceManager.GetString("ComputerStartStopConfig_Title", resourceCulture);
            }
        }

        internal static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }

        internal static string Connections {
            get {
                return ResourceManager.GetString("Connections", resourceCulture);
            }
        }

        internal static string CorrectiveAction {
            get {
                return ResourceManager.GetString("CorrectiveAction", resourceCulture);
            }
        }

        internal static string Crash {
            get {
                return ResourceManager.GetString("Crash", resourceCulture);
            }
        }

        internal static string Data_MB {
            get {
                return ResourceManager.GetString("Data_MB", resourceCulture);
            }
        }

        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }

        internal static string DateFormatHours {
            get {
                return ResourceManager.GetString("DateFormatHours", resourceCulture);
            }
        }

        internal static string DateFormatSessions {
            get {
                return ResourceManager.GetString("DateFormatSessions", resourceCulture);
            }
        }

        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }

        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }

        internal static string Denied {
            get {
                return ResourceManager.GetString("Denied", resourceCulture);
            }
        }

        internal static string DisplayBy {
            get {
                return ResourceManager.GetString("DisplayBy", resourceCulture);
            }
        }

        internal static string DisplayChildren {
            get {
                return ResourceManager.GetString("DisplayChildren", resourceCulture);
            }
        }

        internal static string DocumentsNumber {
            get {
                return ResourceManager.GetString("DocumentsNumber", resourceCulture);
            }
        }

        internal static string DomainName {
            get {
                return ResourceManager.GetString("DomainName", resourceCulture);
            }
        }

        internal static string DriverDidntStart {
            get {
                return ResourceManager.GetString("DriverDidntStart", resourceCulture);
            }
        }

        internal static string EmptyDescriptionText {
            get {
                return ResourceManager.GetString("EmptyDescriptionText", resourceCulture);
            }
        }

        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }

        internal static string ErrorCategory {
            get {
                return ResourceManager.GetString("ErrorCategory", resourceCulture);
            }
        }

        internal static string ErrorCode {
            get {
                return ResourceManager.GetString("ErrorCode", resourceCulture);
            }
        }

        internal static string EventCategory {
            get {
                return ResourceManager.GetString("EventCategory", resourceCulture);
            }
        }

        internal static string EventCleanerConfig_Title {
            get {
                return ResourceManager.GetString("EventCleanerConfig_Title", resourceCulture);
            }
        }

        internal static string EventID {
            get {
                return ResourceManager.GetString("EventID", resourceCulture);
            }
        }

        internal static string EventLogs {
            get {
                return ResourceManager.GetString("EventLogs", resourceCulture);
            }
        }

        internal static string EventReports {
            get {
                return ResourceManager.GetString("EventReports", resourceCulture);
            }
        }

        internal static string EventSource {
            get {
                return ResourceManager.GetString("EventSource", resourceCulture);
            }
        }

        internal static string EventTables {
            get {
                return ResourceManager.GetString("EventTables", resourceCulture);
            }
        }

        internal static string EventTypes {
            get {
                return ResourceManager.GetString("EventTypes", resourceCulture);
            }
        }

        internal static string FailedToStart {
            get {
                return ResourceManager.GetString("FailedToStart", resourceCulture);
            }
        }

        internal static string Failure {
            get {
                return ResourceManager.GetString("Failure", resourceCulture);
            }
        }

        internal static string FileAccessConfig_Title {
            get {
                return ResourceManager.GetString("FileAccessConfig_Title", resourceCulture);
            }
        }

        internal static string FileAccessReport {
            get {
                return ResourceManager.GetString("FileAccessReport", resourceCulture);
            }
        }

        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }

        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }

        internal static string FullSession {
            get {
                return ResourceManager.GetString("FullSession", resourceCulture);
            }
        }

        internal static string GenericEventReport {
            get {
                return ResourceManager.GetString("GenericEventReport", resourceCulture);
            }
        }

        internal static string Granted {
            get {
                return ResourceManager.GetString("Granted", resourceCulture);
            }
        }

        internal static string GraphType {
            get {
                return ResourceManager.GetString("GraphType", resourceCulture);
            }
        }

        internal static string GraphTypeX {
            get {
                return ResourceManager.GetString("GraphTypeX", resourceCulture);
            }
        }

        internal static string HeadlessTrimmedTimeSpan {
            get {
                return ResourceManager.GetString("HeadlessTrimmedTimeSpan", resourceCulture);
            }
        }

        internal static string HungOnStarting {
            get {
                return ResourceManager.GetString("HungOnStarting", resourceCulture);
            }
        }

        internal static string Information {
            get {
                return ResourceManager.GetString("Information", resourceCulture);
            }
        }

        internal static string ListOfProcesses {
            get {
                return ResourceManager.GetString("ListOfProcesses", resourceCulture);
            }
        }

        internal static string LoginError {
            get {
                return ResourceManager.GetString("LoginError", resourceCulture);
            }
        }

        internal static string LogoffWithoutLogon {
            get {
                return ResourceManager.GetString("LogoffWithoutLogon", resourceCulture);
            }
        }

        internal static string LogonDenied {
            get {
                return ResourceManager.GetString("LogonDenied", resourceCulture);
            }
        }

        internal static string LogonWithoutLogoff {
            get {
                return ResourceManager.GetString("LogonWithoutLogoff", resourceCulture);
            }
        }

        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }

        internal static string Occured {
            get {
                return ResourceManager.GetString("Occured", resourceCulture);
            }
        }

        internal static string OnlyFullProcesses {
            get {
                return ResourceManager.GetString("OnlyFullProcesses", resourceCulture);
            }
        }

        internal static string OnlyIncompleteProcesses {
            get {
                return ResourceManager.GetString("OnlyIncompleteProcesses", resourceCulture);
            }
        }

        internal static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }

        internal static string Ownership {
            get {
                return ResourceManager.GetString("Ownership", resourceCulture);
            }
        }

        internal static string PagesNumber {
            get {
                return ResourceManager.GetString("PagesNumber", resourceCulture);
            }
        }

        internal static string PortName {
            get {
                return ResourceManager.GetString("PortName", resourceCulture);
            }
        }

        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }

        internal static string PrintedPagesPer {
            get {
                return ResourceManager.GetString("PrintedPagesPer", resourceCulture);
            }
        }

        internal static string PrintedPagesPerUsers {
            get {
                return ResourceManager.GetString("PrintedPagesPerUsers", resourceCulture);
            }
        }

        internal static string PrinterName {
            get {
                return ResourceManager.GetString("PrinterName", resourceCulture);
            }
        }

        internal static string PrintingReportConfig_Title {
            get {
                return ResourceManager.GetString("PrintingReportConfig_Title", resourceCulture);
            }
        }

        internal static string PrintingUserStatsConfig_Title {
            get {
                return ResourceManager.GetString("PrintingUserStatsConfig_Title", resourceCulture);
            }
        }

        internal static string PrintStatisticEvolution_Title {
            get {
                return ResourceManager.GetString("PrintStatisticEvolution_Title", resourceCulture);
            }
        }

        internal static string ProcessID {
            get {
                return ResourceManager.GetString("ProcessID", resourceCulture);
            }
        }

        internal static string ProcessTrackingConfig_Title {
            get {
                return ResourceManager.GetString("ProcessTrackingConfig_Title", resourceCulture);
            }
        }

        internal static string RasSessionHistory {
            get {
                return ResourceManager.GetString("RasSessionHistory", resourceCulture);
            }
        }

        internal static string RasSessionHistoryConfig_Title {
            get {
                return ResourceManager.GetString("RasSessionHistoryConfig_Title", resourceCulture);
            }
        }

        internal static string RasSessionStatisticsConfig_Title {
            get {
                return ResourceManager.GetString("RasSessionStatisticsConfig_Title", resourceCulture);
            }
        }

        internal static string RASSessionUserStatistics_Title {
            get {
                return ResourceManager.GetString("RASSessionUserStatistics_Title", resourceCulture);
            }
        }

        internal static string Read {
            get {
                return ResourceManager.GetString("Read", resourceCulture);
            }
        }

        internal static string Received {
            get {
                return ResourceManager.GetString("Received", resourceCulture);
            }
        }

        internal static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }

        internal static string Rights {
            get {
                return ResourceManager.GetString("Rights", resourceCulture);
            }
        }

        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }

        internal static string Sent {
            get {
                return ResourceManager.GetString("Sent", resourceCulture);
            }
        }

        internal static string SentReceivedEvolution {
            get {
                return ResourceManager.GetString("SentReceivedEvolution", resourceCulture);
            }
        }

        internal static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }

        internal static string ServerX {
            get {
                return ResourceManager.GetString("ServerX", resourceCulture);
            }
        }

        internal static string ServiceErrorsConfig_Title {
            get {
                return ResourceManager.GetString("ServiceErrorsConfig_Title", resourceCulture);
            }
        }

        internal static string ServiceName {
            get {
                return ResourceManager.GetString("ServiceName", resourceCulture);
            }
        }

        internal static string Session {
            get {
                return ResourceManager.GetString("Session", resourceCulture);
            }
        }

        internal static string SessionCount {
            get {
                return ResourceManager.GetString("SessionCount", resourceCulture);
            }
        }

        internal static string SessionHistoryConfig_Title {
            get {
                return ResourceManager.GetString("SessionHistoryConfig_Title", resourceCulture);
            }
        }

        internal static string SessionLength {
            get {
                return ResourceManager.GetString("SessionLength", resourceCulture);
            }
        }

        internal static string SessionsEvolution {
            get {
                return ResourceManager.GetString("SessionsEvolution", resourceCulture);
            }
        }

        internal static string SessionType {
            get {
                return ResourceManager.GetString("SessionType", resourceCulture);
            }
        }

        internal static string Source {
            get {
                return ResourceManager.GetString("Source", resourceCulture);
            }
        }

        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }

        internal static string StartDate {
            get {
                return ResourceManager.GetString("StartDate", resourceCulture);
            }
        }

        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }

        internal static string StopDate {
            get {
                return ResourceManager.GetString("StopDate", resourceCulture);
            }
        }

        internal static string StopWithError {
            get {
                return ResourceManager.GetString("StopWithError", resourceCulture);
            }
        }

        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }

        internal static string Tables {
            get {
                return ResourceManager.GetString("Tables", resourceCulture);
            }
        }

        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }

        internal static string Time_Hours {
            get {
                return ResourceManager.GetString("Time_Hours", resourceCulture);
            }
        }

        internal static string TimeOut {
            get {
                return ResourceManager.GetString("TimeOut", resourceCulture);
            }
        }

        internal static string times {
            get {
                return ResourceManager.GetString("times", resourceCulture);
            }
        }

        internal static string to {
            get {
                return ResourceManager.GetString("to", resourceCulture);
            }
        }

        internal static string TotalSessionTime {
            get {
                return ResourceManager.GetString("TotalSessionTime", resourceCulture);
            }
        }

        internal static string TotalSize {
            get {
                return ResourceManager.GetString("TotalSize", resourceCulture);
            }
        }

        internal static string Unapproved {
            get {
                return ResourceManager.GetString("Unapproved", resourceCulture);
            }
        }

        internal static string UnexpectedStop {
            get {
                return ResourceManager.GetString("UnexpectedStop", resourceCulture);
            }
        }

        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }

        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }

        internal static string UserADContainer {
            get {
                return ResourceManager.GetString("UserADContainer", resourceCulture);
            }
        }

        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }

        internal static string WaitForAnswer {
            get {
                return ResourceManager.GetString("WaitForAnswer", resourceCulture);
            }
        }

        internal static string WaitForConnection {
            get {
                return ResourceManager.GetString("WaitForConnection", resourceCulture);
            }
        }

        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }

        internal static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }

        internal static string Write {
            get {
                return ResourceManager.GetString("Write", resourceCulture);
            }
        }

        internal static string Year {
            get {
                return ResourceManager.GetString("Year", resourceCulture);
            }
        }
    }
}
