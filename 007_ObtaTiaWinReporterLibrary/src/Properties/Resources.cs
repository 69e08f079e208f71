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

        internal static string HardwareTables {
            get {
                return ResourceManager.GetString("HardwareTables", resourceCulture);
            }
        }

        internal static string NoTableDefinition {
            get {
                return ResourceManager.GetString("NoTableDefinition", resourceCulture);
            }
        }

        internal static string WindowsTables {
            get {
                return ResourceManager.GetString("WindowsTables", resourceCulture);
            }
        }
    }
}
