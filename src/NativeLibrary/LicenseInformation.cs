/*
 * Holds the results of a license check as public fields that the license helpers fill through ref
 * parameters; as a class, every copy of the reference shares one object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLibrary
{
	public class LicenseInformation
	{
		public KeyStatus KeyStatus;

		public DateTime MaintenanceExpiration;

		public int YearsOfMaintenance;

		public DateTime LicenseExpiration;

		public int DaysUntilExpiration;

		public KeyVersion KeyVersion;

		public bool PermanentKey;

		public Product Product;

		public int Workstations;

		public int Servers;

		public int SerialNumber;

		public int provider;

		public int Modules;
	}
}
