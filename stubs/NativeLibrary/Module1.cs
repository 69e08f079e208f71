// Stand-in for the native half of NativeLibrary (see README): the computer browser state that
// ComputerBrowser wraps. These machines have no native browser; the state is kept here.
namespace NativeLibrary
{
	internal static unsafe class Module1
	{
		public static NativeWindowHandle* hBrowserWindow;

		public static int bIsBrowsingFinished;

		public static uint AdSearchLevel;

		public static void InitComputerBrowser()
		{
			bIsBrowsingFinished = 0;
		}

		public static void UninitComputerBrowser()
		{
			hBrowserWindow = null;
			bIsBrowsingFinished = 1;
		}
	}
}
