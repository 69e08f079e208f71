/*
 * Registry redirection choices; Disable is the zero default.
 */
namespace NativeLibrary
{
	public enum RegistryRedirection
	{
		Disable,
		To64bits,
		To32bits
	}
}
