/*
 * A TableConfiguration with no added members, set apart only by its Display attribute: "MemSlots",
 * "HardwareTables" and 8.
 */
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.WinReporterLibrary.DocumentConfigurations
{
    [Display("MemSlots", "HardwareTables", 8)]
    public class MemSlotsConfig : TableConfiguration
    {
        public MemSlotsConfig() { }

        static MemSlotsConfig()
        {
        }
    }
}
