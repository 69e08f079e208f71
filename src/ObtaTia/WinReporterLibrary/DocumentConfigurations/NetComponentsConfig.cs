/*
 * A TableConfiguration that adds no members; its Display attribute gives "NetComponents" in
 * "HardwareTables" with number 6.
 */
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
    [Display("NetComponents", "HardwareTables", 6)]
    public class NetComponentsConfig : TableConfiguration
    {
        public NetComponentsConfig() { }

        static NetComponentsConfig()
        {
        }
    }
}
