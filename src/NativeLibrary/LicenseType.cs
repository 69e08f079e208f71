/*
 * Kinds of license term; Permanent is the zero default.
 */
namespace NativeLibrary
{
	public enum LicenseType
	{
		Permanent,
		Evaluation,
		Temporary
	}
}
