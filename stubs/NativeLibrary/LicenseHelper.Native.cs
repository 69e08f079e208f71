// Stand-in for the native half of NativeLibrary (see README): licence key decoding and the
// evaluation check. There is no key decoder here, so every key and every evaluation is refused.
namespace NativeLibrary
{
	public partial class LicenseHelper
	{
		private static unsafe bool CheckKeyVersion(NativeLicenseKey* key, KeyVersion keyVersion, ref LicenseInformation information)
		{
			information.KeyStatus = KeyStatus.Invalid;
			information.KeyVersion = keyVersion;
			return false;
		}

		private static bool CheckWinReporterEvaluation(ref LicenseInformation licenseInformation)
		{
			licenseInformation.KeyStatus = KeyStatus.Invalid;
			return false;
		}
	}
}
