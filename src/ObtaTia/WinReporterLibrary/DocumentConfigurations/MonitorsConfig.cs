/*
 * Inherits everything from TableConfiguration, adding only Display attribute values: "Monitors",
 * group "HardwareTables" and number 10.
 */
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
    [Display("Monitors", "HardwareTables", 10)]
    public class MonitorsConfig : TableConfiguration
    {
        public MonitorsConfig() { }

        static MonitorsConfig()
        {
        }
    }
}
