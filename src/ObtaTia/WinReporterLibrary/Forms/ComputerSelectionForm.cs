/*
 * Dialog that lists the given computer names and reports the one the user picks, or null when none
 * is picked.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObtaTia.DocumentLibrary;

namespace ObtaTia.WinReporterLibrary.Forms
{
	/// <summary>
	/// Dialog that offers a list of computer names and gives the one chosen.
	/// </summary>
	public class ComputerSelectionForm : DialogFormBase
	{
		private readonly ListBoxControl computerList;

		public ComputerSelectionForm(string[] computerNames)
		{
			computerList = new ListBoxControl();
			computerList.Name = "computerList";
			// Leaves 10-pixel margins on the left, right and top, and 43 pixels below the list.
			computerList.SetBounds(10, 10, ClientSize.Width - 20, ClientSize.Height - 53);
			computerList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			if (computerNames != null)
			{
				computerList.Items.AddRange(computerNames);
			}
			Controls.Add(computerList);
		}

		public string SelectedComputer
		{
			// Gives null when nothing is selected or when the item is not a string.
			get { return computerList.SelectedIndex < 0 ? null : computerList.Items[computerList.SelectedIndex] as string; }
		}
	}
}
