/*
 * Access modes as flag values; ReadWrite is the bitwise OR of ReadOnly and WriteOnly.
 */
namespace NativeLibrary
{
	public enum OpenMode
	{
		ReadOnly = -2147483648,
		WriteOnly = 1073741824,
		ReadWrite = -1073741824
	}
}
