/*
 * Carries a failed domain operation's step number, extra text and system error code in public
 * fields, not in the base Exception message.
 */
using System;
using System.ComponentModel;

namespace NativeLibrary
{
	public class DomainException : Exception
	{
		public string Info;

		public int Step;

		public int Error;

		public DomainException(int step, string info, int error)
		{
			this.Info = info;
			this.Step = step;
			this.Error = error;
		}

		/// <summary>
		/// Leaves Info null and Error 0 when only the step is known.
		/// </summary>
		public DomainException(int step) : this(step, null, 0)
		{
		}

		/// <summary>
		/// The system's text for the error code.
		/// </summary>
		public string ErrorDescription
		{
			get
			{
				return new Win32Exception(this.Error).Message;
			}
		}
	}
}
