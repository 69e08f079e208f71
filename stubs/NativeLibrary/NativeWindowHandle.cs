// Stand-in for the native half of NativeLibrary (see README): the opaque native window handle
// type that ComputerBrowser.BrowserWindow points at.
namespace NativeLibrary
{
	public struct NativeWindowHandle
	{
		public int Unused;
	}
}
