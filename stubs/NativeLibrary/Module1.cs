// Stand-in for the native half of NativeLibrary (see README): the computer browser state that
// ComputerBrowser wraps, and the listing of a domain's computers. These machines have no native
// browser and belong to no domain: the state is kept here, and every domain fails to list.
using System.Collections.Generic;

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

		/// <summary>
		/// Fails at the listing step with the system's "no such domain" error (1355), as a domain
		/// that cannot be reached does; no computer is added.
		/// </summary>
		public static void RetrieveComputerFromDomain(string domainName, List<string> computers)
		{
			throw new DomainException(1, domainName, 1355);
		}

		public static void UninitComputerBrowser()
		{
			hBrowserWindow = null;
			bIsBrowsingFinished = 1;
		}
	}
}
