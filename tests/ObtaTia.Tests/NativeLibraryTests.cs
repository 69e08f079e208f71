/*
 * Checks three parts of NativeLibrary. NetworkItem.Build must turn each item's TextInfo back into
 * an item of the same type and text, and must return null for a prefix it does not know.
 * StringIpToInt packs IPv4 text into an int, and the evaluation check must refuse each product
 * tried.
 */
using NativeLibrary;
using Xunit;

namespace ObtaTia.Tests
{
    public class NativeLibraryTests
    {
        [Fact]
        public void NetworkItemsAreBuiltBackFromTheirTextInfo()
        {
            NetworkItem[] items =
            {
                new NetComputerItem { NetAddress = "10.0.0.5", NetBIOSName = "PC5" },
                new NetDomainItem { NetBIOSName = "CORP", FQDN = "corp.example.com" },
                new NetOuItem { DistinguishName = "OU=Sales,DC=corp", CanonicalName = "corp/Sales" },
                new NetIpRangeItem { IpFrom = "10.0.0.1", IpTo = "10.0.0.9" }
            };

            foreach (NetworkItem item in items)
            {
                // Build picks the item type from the text before the first colon; PRINTER matches
                // none of the types, so it returns null.
                NetworkItem built = NetworkItem.Build(item.TextInfo);
                Assert.IsType(item.GetType(), built);
                Assert.Equal(item.TextInfo, built.TextInfo);
                Assert.Equal(item.ToString(), built.ToString());
            }
            Assert.Null(NetworkItem.Build("PRINTER:x:y"));
        }

        [Fact]
        public void IpAddressesParseToTheirNumberFirstOctetHighest()
        {
            Assert.Equal(unchecked((int)0xC0A8010A), NetIpRangeItem.StringIpToInt("192.168.1.10"));
            Assert.Equal(0x0A000009, new NetIpRangeItem { IpFrom = "10.0.0.1", IpTo = "10.0.0.9" }.Ipv4To);
            // Text with only three octets gives 0 instead of throwing.
            Assert.Equal(0, NetIpRangeItem.StringIpToInt("10.0.1"));
        }

        [Fact]
        public void TheEvaluationCheckRefusesEveryProduct()
        {
            foreach (Product product in new[] { Product.WinReporter, Product.FileAudit })
            {
                LicenseInformation information = new LicenseInformation();
                // The ref lets CheckEvaluation fill the information, and the check after the loop
                // reads KeyStatus back from it.
                Assert.False(LicenseHelper.CheckEvaluation(product, ref information));
            }
            LicenseInformation winReporter = new LicenseInformation();
            LicenseHelper.CheckEvaluation(Product.WinReporter, ref winReporter);
            Assert.Equal(KeyStatus.Invalid, winReporter.KeyStatus);
        }
    }
}
