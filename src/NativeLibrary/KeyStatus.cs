/*
 * Outcomes of a license key check; Valid is the zero default.
 */
namespace NativeLibrary
{
	public enum KeyStatus
	{
		Valid,
		Invalid,
		Expired,
		MaintenanceExpired,
		BlackListed,
		OldVersion
	}
}
