/*
 * Holds a display name alongside an internal name, and shows only the display name when turned
 * into text.
 */
namespace ObtaTia.WinReporterLibrary.Forms
{
	public class ApprovedItem
	{
		public string InternalName;
		public string DisplayName;

		/// <summary>
		/// Sets InternalName to an empty string when only a display name is given.
		/// </summary>
		public ApprovedItem(string displayName) :  this(displayName, string.Empty) {		}
		public ApprovedItem(string displayName, string internalName)
		{
			InternalName = internalName;
			DisplayName = displayName;
		}

		#region ToString() Method
		public override string ToString() {
			return DisplayName;
		}
		#endregion
	}
}
