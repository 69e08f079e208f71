namespace ObtaTia.WinReporterLibrary.Properties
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
                    resourceMan = new System.Resources.ResourceManager("ObtaTia.WinReporterLibrary.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string AddItem {
            get {
                return ResourceManager.GetString("AddItem", resourceCulture);
            }
        }

        internal static string ColumnComputer {
            get {
                return ResourceManager.GetString("ColumnComputer", resourceCulture);
            }
        }

        internal static string ColumnDetails {
            get {
                return ResourceManager.GetString("ColumnDetails", resourceCulture);
            }
        }

        internal static string ColumnError {
            get {
                return ResourceManager.GetString("ColumnError", resourceCulture);
            }
        }

        internal static string ComputerAddress {
            get {
                return ResourceManager.GetString("ComputerAddress", resourceCulture);
            }
        }

        internal static string ComputerConnecting {
            get {
                return ResourceManager.GetString("ComputerConnecting", resourceCulture);
            }
        }

        internal static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }

        internal static string ComputerPolled {
            get {
                return ResourceManager.GetString("ComputerPolled", resourceCulture);
            }
        }

        internal static string ComputerPolledAlready {
            get {
                return ResourceManager.GetString("ComputerPolledAlready", resourceCulture);
            }
        }

        internal static string ComputerPolling {
            get {
                return ResourceManager.GetString("ComputerPolling", resourceCulture);
            }
        }

        internal static string COMPUTERS {
            get {
                return ResourceManager.GetString("COMPUTERS", resourceCulture);
            }
        }

        internal static string ComputerStopped {
            get {
                return ResourceManager.GetString("ComputerStopped", resourceCulture);
            }
        }

        internal static string ComputerWritten {
            get {
                return ResourceManager.GetString("ComputerWritten", resourceCulture);
            }
        }

        internal static string CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("CONNECTION_ERROR", resourceCulture);
            }
        }

        internal static string DatabaseError {
            get {
                return ResourceManager.GetString("DatabaseError", resourceCulture);
            }
        }

        internal static string DatabaseWriterAction {
            get {
                return ResourceManager.GetString("DatabaseWriterAction", resourceCulture);
            }
        }

        internal static string DOMAIN_EXCEPTION {
            get {
                return ResourceManager.GetString("DOMAIN_EXCEPTION", resourceCulture);
            }
        }

        internal static string DOMAIN_EXCEPTION_DETAILS {
            get {
                return ResourceManager.GetString("DOMAIN_EXCEPTION_DETAILS", resourceCulture);
            }
        }

        internal static string DomainFQDN {
            get {
                return ResourceManager.GetString("DomainFQDN", resourceCulture);
            }
        }

        internal static string DomainNetBIOSName {
            get {
                return ResourceManager.GetString("DomainNetBIOSName", resourceCulture);
            }
        }

        internal static string Errors {
            get {
                return ResourceManager.GetString("Errors", resourceCulture);
            }
        }

        internal static string EVENT_DOMAIN_EXCEPTION {
            get {
                return ResourceManager.GetString("EVENT_DOMAIN_EXCEPTION", resourceCulture);
            }
        }

        internal static string EVENT_POLLING_DONE {
            get {
                return ResourceManager.GetString("EVENT_POLLING_DONE", resourceCulture);
            }
        }

        internal static string EVENT_POLLING_STARTED {
            get {
                return ResourceManager.GetString("EVENT_POLLING_STARTED", resourceCulture);
            }
        }

        internal static string HardwareTables {
            get {
                return ResourceManager.GetString("HardwareTables", resourceCulture);
            }
        }

        internal static string IDS_SCANNINGFOR {
            get {
                return ResourceManager.GetString("IDS_SCANNINGFOR", resourceCulture);
            }
        }

        internal static string IpRangeFrom {
            get {
                return ResourceManager.GetString("IpRangeFrom", resourceCulture);
            }
        }

        internal static string IpRangeTo {
            get {
                return ResourceManager.GetString("IpRangeTo", resourceCulture);
            }
        }

        internal static string ItemComputer {
            get {
                return ResourceManager.GetString("ItemComputer", resourceCulture);
            }
        }

        internal static string ItemDomain {
            get {
                return ResourceManager.GetString("ItemDomain", resourceCulture);
            }
        }

        internal static string ItemIpRange {
            get {
                return ResourceManager.GetString("ItemIpRange", resourceCulture);
            }
        }

        internal static string ItemOu {
            get {
                return ResourceManager.GetString("ItemOu", resourceCulture);
            }
        }

        internal static string ItemsToScan {
            get {
                return ResourceManager.GetString("ItemsToScan", resourceCulture);
            }
        }

        internal static string NetworkScan {
            get {
                return ResourceManager.GetString("NetworkScan", resourceCulture);
            }
        }

        internal static string NoTableDefinition {
            get {
                return ResourceManager.GetString("NoTableDefinition", resourceCulture);
            }
        }

        internal static string OuCanonicalName {
            get {
                return ResourceManager.GetString("OuCanonicalName", resourceCulture);
            }
        }

        internal static string OuDistinguishedName {
            get {
                return ResourceManager.GetString("OuDistinguishedName", resourceCulture);
            }
        }

        internal static string RecordWritten {
            get {
                return ResourceManager.GetString("RecordWritten", resourceCulture);
            }
        }

        internal static string RemoveItems {
            get {
                return ResourceManager.GetString("RemoveItems", resourceCulture);
            }
        }

        internal static string ScanCounters {
            get {
                return ResourceManager.GetString("ScanCounters", resourceCulture);
            }
        }

        internal static string ScanErrorItem {
            get {
                return ResourceManager.GetString("ScanErrorItem", resourceCulture);
            }
        }

        internal static string ScanFailed {
            get {
                return ResourceManager.GetString("ScanFailed", resourceCulture);
            }
        }

        internal static string ScanFinished {
            get {
                return ResourceManager.GetString("ScanFinished", resourceCulture);
            }
        }

        internal static string ScanStopping {
            get {
                return ResourceManager.GetString("ScanStopping", resourceCulture);
            }
        }

        internal static string ScanTitle {
            get {
                return ResourceManager.GetString("ScanTitle", resourceCulture);
            }
        }

        internal static string SnapshotMode {
            get {
                return ResourceManager.GetString("SnapshotMode", resourceCulture);
            }
        }

        internal static string StartScan {
            get {
                return ResourceManager.GetString("StartScan", resourceCulture);
            }
        }

        internal static string StopScan {
            get {
                return ResourceManager.GetString("StopScan", resourceCulture);
            }
        }

        internal static string ThreadCount {
            get {
                return ResourceManager.GetString("ThreadCount", resourceCulture);
            }
        }

        internal static string WindowsTables {
            get {
                return ResourceManager.GetString("WindowsTables", resourceCulture);
            }
        }
    }
}
