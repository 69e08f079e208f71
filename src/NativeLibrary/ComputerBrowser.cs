/*
 * Gives managed code static access to the computer browser state held in Module1: the window
 * handle, the browsing-finished flag and the search level pass straight through, and domain
 * listing is forwarded. Init clears the finished flag before use, and Uninit nulls the handle and
 * sets the flag, so IsBrowsingFinished reads true after Uninit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace NativeLibrary
{
	public class ComputerBrowser
	{
		private static bool initialized = false;

		public static void Init()
		{
			Module1.InitComputerBrowser();
			ComputerBrowser.initialized = true;
		}

		/// <summary>
		/// Adds the names of the computers that the domain lists. A failure throws a
		/// DomainException that names the step it failed at.
		/// </summary>
		public static void RetrieveComputerFromDomain(string domainName, List<string> computers)
		{
			Module1.RetrieveComputerFromDomain(domainName, computers);
		}

		public static void Uninit()
		{
			Module1.UninitComputerBrowser();
		}

		/// <summary>
		/// Converts between IntPtr and the native handle pointer, so setting IntPtr.Zero stores a
		/// null pointer.
		/// </summary>
		public unsafe static IntPtr BrowserWindow
		{
			get
			{
				return new IntPtr(Module1.hBrowserWindow);
			}
			set
			{
				Module1.hBrowserWindow = ((NativeWindowHandle*)value.ToPointer());
			}
		}

		public static bool IsBrowsingFinished
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool flag;
				// Any nonzero value reads as true, not just 1.
				if (Module1.bIsBrowsingFinished == 0)
				{
					flag = false;
				}
				else
				{
					flag = true;
				}
				return flag;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
				{
					Module1.bIsBrowsingFinished = 1;
				}
				else
				{
					Module1.bIsBrowsingFinished = 0;
				}
			}
		}

		public static uint AdSearchLevel
		{
			get
			{
				return Module1.AdSearchLevel;
			}
			set
			{
				Module1.AdSearchLevel = value;
			}
		}
	}
}
