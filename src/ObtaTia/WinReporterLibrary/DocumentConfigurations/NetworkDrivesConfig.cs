/*
 * A TableConfiguration with no members of its own, filed by its Display attribute under
 * "WindowsTables" rather than "HardwareTables", number 15.
 */
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
    [Display("NetworkDrives", "WindowsTables", 15)]
    public class NetworkDrivesConfig : TableConfiguration
    {
        public NetworkDrivesConfig() { }

        static NetworkDrivesConfig()
        {
        }
    }
}
