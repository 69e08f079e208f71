// Stand-in for the native half of NativeLibrary (see README): the opaque native licence key that
// the key checks read.
namespace NativeLibrary
{
	public struct NativeLicenseKey
	{
		public int Unused;
	}
}
