namespace ObtaTia.DocumentConfigurations.Properties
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
                    resourceMan = new System.Resources.ResourceManager("ObtaTia.DocumentConfigurations.Properties.Resources", typeof(Resources).Assembly);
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

        internal static string ADContainer {
            get {
                return ResourceManager.GetString("ADContainer", resourceCulture);
            }
        }

        internal static string Ascending {
            get {
                return ResourceManager.GetString("Ascending", resourceCulture);
            }
        }

        internal static string ComputerFilter {
            get {
                return ResourceManager.GetString("ComputerFilter", resourceCulture);
            }
        }

        internal static string ComputerName {
            get {
                return ResourceManager.GetString("ComputerName", resourceCulture);
            }
        }

        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }

        internal static string Descending {
            get {
                return ResourceManager.GetString("Descending", resourceCulture);
            }
        }

        internal static string DocumentGeneration {
            get {
                return ResourceManager.GetString("DocumentGeneration", resourceCulture);
            }
        }

        internal static string Domain {
            get {
                return ResourceManager.GetString("Domain", resourceCulture);
            }
        }

        internal static string EventCleanup {
            get {
                return ResourceManager.GetString("EventCleanup", resourceCulture);
            }
        }

        internal static string GroupBy {
            get {
                return ResourceManager.GetString("GroupBy", resourceCulture);
            }
        }

        internal static string Level {
            get {
                return ResourceManager.GetString("Level", resourceCulture);
            }
        }

        internal static string ReportLayout {
            get {
                return ResourceManager.GetString("ReportLayout", resourceCulture);
            }
        }

        internal static string Servers {
            get {
                return ResourceManager.GetString("Servers", resourceCulture);
            }
        }

        internal static string SortBy {
            get {
                return ResourceManager.GetString("SortBy", resourceCulture);
            }
        }

        internal static string SortGroup {
            get {
                return ResourceManager.GetString("SortGroup", resourceCulture);
            }
        }

        internal static string SortOrder {
            get {
                return ResourceManager.GetString("SortOrder", resourceCulture);
            }
        }

        internal static string Subnet {
            get {
                return ResourceManager.GetString("Subnet", resourceCulture);
            }
        }

        internal static string ThenBy {
            get {
                return ResourceManager.GetString("ThenBy", resourceCulture);
            }
        }

        internal static string Time {
            get {
                return ResourceManager.GetString("Time", resourceCulture);
            }
        }

        internal static string Workstations {
            get {
                return ResourceManager.GetString("Workstations", resourceCulture);
            }
        }
    }
}
