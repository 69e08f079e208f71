namespace ObtaTia.DocumentLibrary.IO_Events
{
    [System.Diagnostics.DebuggerNonUserCode()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    internal class HistoryResources {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal HistoryResources() {
        }

        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    resourceMan = new System.Resources.ResourceManager("ObtaTia.DocumentLibrary.IO_Events.HistoryResources", typeof(HistoryResources).Assembly);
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

        /// <summary>
        /// A condition's line: its title ({0}), then the operator and value ({{0}}).
        /// </summary>
        internal static string Format_Condition {
            get {
                return ResourceManager.GetString("Format_Condition", resourceCulture);
            }
        }

        /// <summary>
        /// A name's line: its title ({0}), then the name ({{0}}).
        /// </summary>
        internal static string Format_UserName {
            get {
                return ResourceManager.GetString("Format_UserName", resourceCulture);
            }
        }
    }
}
