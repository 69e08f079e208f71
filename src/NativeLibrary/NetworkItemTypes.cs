/*
 * Defines the four network item kinds that Build can create. Each has a display name in ToString,
 * a text form in TextInfo and an ItemType from 0 to 3. NetIpRangeItem also converts dotted IPv4
 * text to and from an int packed with the first octet in the high byte.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NativeLibrary
{
	public class NetComputerItem : NetworkItem
	{
		public string NetAddress;

		public string NetBIOSName;

		/// <summary>
		/// DomainName and FromIpRange are not part of TextInfo, so a round trip through Build
		/// leaves them at their defaults.
		/// </summary>
		public string DomainName;

		public bool FromIpRange;

		public NetComputerItem()
		{
		}

		/// <summary>
		/// A computer known by its address alone, as an IP range lists it.
		/// </summary>
		public NetComputerItem(string address) : this(address, null)
		{
		}

		public NetComputerItem(string address, string name)
		{
			this.NetAddress = address;
			this.NetBIOSName = name;
		}

		public override string ToString()
		{
			string result;
			if (string.IsNullOrEmpty(this.NetBIOSName))
			{
				result = this.NetAddress;
			}
			else
			{
				result = this.NetBIOSName;
			}
			return result;
		}

		public override string TextInfo
		{
			get
			{
				// A null NetBIOSName is written as an empty third field, since concatenation
				// treats null as empty.
				return "COMPUTER:" + this.NetAddress + ":" + this.NetBIOSName;
			}
		}

		public override int ItemType
		{
			get
			{
				return 0;
			}
		}
	}

	public class NetDomainItem : NetworkItem
	{
		public string NetBIOSName;

		public string FQDN;

		public override string ToString()
		{
			string result;
			if (string.IsNullOrEmpty(this.NetBIOSName))
			{
				result = this.FQDN;
			}
			else
			{
				result = this.NetBIOSName;
			}
			return result;
		}

		public override string TextInfo
		{
			get
			{
				return "DOMAIN:" + this.NetBIOSName + ":" + this.FQDN;
			}
		}

		public override int ItemType
		{
			get
			{
				return 1;
			}
		}
	}

	public class NetOuItem : NetworkItem
	{
		public string CanonicalName;

		public string DistinguishName;

		public override string ToString()
		{
			string result;
			if (string.IsNullOrEmpty(this.CanonicalName))
			{
				result = this.DistinguishName;
			}
			else
			{
				result = this.CanonicalName;
			}
			return result;
		}

		public override string TextInfo
		{
			get
			{
				// Puts DistinguishName before CanonicalName, the order Build reads them back in,
				// while ToString prefers CanonicalName.
				return "OU:" + this.DistinguishName + ":" + this.CanonicalName;
			}
		}

		public override int ItemType
		{
			get
			{
				return 2;
			}
		}
	}

	public class NetIpRangeItem : NetworkItem
	{
		public string IpFrom;

		public string IpTo;

		public override string ToString()
		{
			return this.IpFrom + "-" + this.IpTo;
		}

		public override string TextInfo
		{
			get
			{
				return "IPRANGE:" + this.IpFrom + ":" + this.IpTo;
			}
		}

		public override int ItemType
		{
			get
			{
				return 3;
			}
		}

		public int Ipv4From
		{
			get
			{
				return NetIpRangeItem.StringIpToInt(this.IpFrom);
			}
		}

		public int Ipv4To
		{
			get
			{
				return NetIpRangeItem.StringIpToInt(this.IpTo);
			}
		}

		/// <summary>
		/// The dotted text of an address as StringIpToInt packs it, the first octet in the high
		/// byte.
		/// </summary>
		public static string Ipv4ToString(int ipv4)
		{
			return string.Format("{0}.{1}.{2}.{3}", (ipv4 >> 24) & 255, (ipv4 >> 16) & 255, (ipv4 >> 8) & 255, ipv4 & 255);
		}

		public static int StringIpToInt(string stringIp)
		{
			int ipv4 = 0;
			string[] octets = stringIp.Split(new char[]
			{
				'.'
			});
			// Text without exactly four dot-separated parts returns 0, and non-numeric parts make
			// Convert.ToInt32 throw.
			if (octets.Length == 4)
			{
				int shift = 0;
				int i = 3;
				do
				{
					ipv4 |= Convert.ToInt32(octets[i]) << shift;
					i--;
					shift += 8;
				}
				while (i > -1);
			}
			return ipv4;
		}
	}
}
