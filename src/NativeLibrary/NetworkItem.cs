/*
 * Base type for network items that round-trip through a colon-separated text form: each subclass
 * writes it in TextInfo, and Build parses it back into the matching subclass.
 */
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

		public static NetworkItem Build(string textItem)
		{
			string[] fields = textItem.Split(new char[]
			{
				':'
			});
			int fieldCount = fields.Length;
			NetworkItem result;
			if (fieldCount >= 2)
			{
				string secondField;
				if (fieldCount > 2)
				{
					secondField = fields[2];
				}
				else
				{
					secondField = null;
				}
				if (fields[0] == "DOMAIN")
				{
					result = new NetDomainItem { NetBIOSName = fields[1], FQDN = secondField };
				}
				else
				{
					if (fields[0] == "OU")
					{
						result = new NetOuItem { CanonicalName = secondField, DistinguishName = fields[1] };
					}
					else
					{
						if (fields[0] == "IPRANGE")
						{
							result = new NetIpRangeItem { IpFrom = fields[1], IpTo = secondField };
						}
						else
						{
							if (fields[0] == "COMPUTER")
							{
								result = new NetComputerItem { NetAddress = fields[1], NetBIOSName = secondField };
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
