using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLibrary
{
	public abstract class NetworkItem
	{
		public abstract string TextInfo
		{
			get;
		}

		public abstract int ItemType
		{
			get;
		}

		/// <summary>
		/// Parses a saved "TAG:first:second" line, as written by TextInfo, back into an item. Any
		/// third field and beyond is ignored, so values that contain ':' do not round-trip. It
		/// returns null for fewer than two fields or an unknown tag, and throws on a null line.
		/// </summary>
		public static NetworkItem Build(string textItem)
		{
			string[] array = textItem.Split(new char[]
			{
				':'
			});
			int num = array.Length;
			NetworkItem result;
			if (num >= 2)
			{
				string stringLocation;
				if (num > 2)
				{
					stringLocation = array[2];
				}
				else
				{
					stringLocation = null;
				}
				if (array[0] == "DOMAIN")
				{
					result = new NetDomainItem { NetBIOSName = array[1], FQDN = stringLocation };
				}
				else
				{
					if (array[0] == "OU")
					{
						// The OU field order is distinguished name first, then canonical name,
						// which matches NetOuItem.TextInfo.
						result = new NetOuItem { CanonicalName = stringLocation, DistinguishName = array[1] };
					}
					else
					{
						if (array[0] == "IPRANGE")
						{
							result = new NetIpRangeItem { IpFrom = array[1], IpTo = stringLocation };
						}
						else
						{
							if (array[0] == "COMPUTER")
							{
								// The address comes before the NetBIOS name, matching
								// NetComputerItem.TextInfo. DomainName and FromIpRange are not
								// part of the saved line.
								result = new NetComputerItem { NetAddress = array[1], NetBIOSName = stringLocation };
							}
							else
							{
								result = null;
							}
						}
					}
				}
			}
			else
			{
				result = null;
			}
			return result;
		}
	}
}
