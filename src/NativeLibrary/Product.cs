/*
 * Products a license can belong to; Undefined is the zero default.
 */
namespace NativeLibrary
{
	public enum Product
	{
		Undefined,
		UserLock,
		RemoteExec,
		EvenTrigger,
		FileAudit,
		WinReporter
	}
}
