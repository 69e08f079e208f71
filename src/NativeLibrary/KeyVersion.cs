/*
 * Key versions that license checks test against; Undefined is the zero default.
 */
namespace NativeLibrary
{
	public enum KeyVersion
	{
		Undefined,
		NTRama35,
		WinReporter3,
		WinReporter11,
		WinReporter35,
		UserLock2,
		UserLock3,
		UserLock4,
		EvenTrigger1,
		EvenTrigger2,
		FileAudit21,
		FileAudit3,
		RemoteExec2,
		RemoteExec3,
		RemoteExec4
	}
}
