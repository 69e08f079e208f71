/*
 * Adds nothing to TableConfiguration except its Display attribute values "netcards",
 * "HardwareTables" and 5.
 */
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
    [Display("netcards", "HardwareTables", 5)]
    public class NetcardsConfig : TableConfiguration
    {
        public NetcardsConfig() { }

        static NetcardsConfig()
        {
        }
    }
}
