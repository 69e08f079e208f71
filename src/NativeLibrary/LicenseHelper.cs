/*
 * Checks license state for each product. Only WinReporter has an evaluation check, and a
 * WinReporter key is tried against KeyVersion.WinReporter35 before WinReporter3.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeLibrary
{
	public partial class LicenseHelper
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool CheckEvaluation(Product product, ref LicenseInformation licenseInformation)
		{
			bool result;
			if (product != Product.WinReporter)
			{
				result = false;
			}
			else
			{
				result = LicenseHelper.CheckWinReporterEvaluation(ref licenseInformation);
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe static bool CheckWinReporterKey(NativeLicenseKey* key, ref LicenseInformation information)
		{
			LicenseInformation licenseInformation = information;
			bool result = LicenseHelper.CheckKeyVersion(key, KeyVersion.WinReporter35, ref information);
			// A key that is Invalid as WinReporter35 is retried as WinReporter3, a match there is
			// marked OldVersion, and the result is false either way. LicenseInformation is a
			// class, so re-reading information after the call lets licenseInformation alias the
			// caller's object, and the OldVersion status reaches the caller.
			if (information.KeyStatus == KeyStatus.Invalid)
			{
				LicenseHelper.CheckKeyVersion(key, KeyVersion.WinReporter3, ref information);
				licenseInformation = information;
				if (licenseInformation.KeyStatus != KeyStatus.Invalid)
				{
					licenseInformation.KeyStatus = KeyStatus.OldVersion;
				}
				result = false;
			}
			return result;
		}
	}
}
