/*
 * Dialog that shows a caption over a multi-select list of approved items and gives back the ones
 * chosen. Each item is wrapped with an image index, and the ImageList property supplies the
 * images. SelectedItems unwraps the selection back into approved items.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ObtaTia.DocumentLibrary;

namespace ObtaTia.WinReporterLibrary.Forms
{
	/// <summary>
	/// Dialog that offers a list of items, under a caption, and gives the ones chosen.
	/// </summary>
	public class ItemSelectionForm : DialogFormBase
	{
		private readonly LabelControl captionLabel;
		private readonly ImageListBoxControl itemList;

		public ItemSelectionForm(ApprovedItem[] items, string caption)
		{
			captionLabel = new LabelControl();
			captionLabel.Name = "captionLabel";
			captionLabel.Text = caption;
			captionLabel.SetBounds(10, 10, ClientSize.Width - 20, 16);
			itemList = new ImageListBoxControl();
			itemList.Name = "itemList";
			itemList.SelectionMode = SelectionMode.MultiExtended;
			// The list starts at 30, below the 16-high caption at 10, and leaves 43 pixels beneath
			// it.
			itemList.SetBounds(10, 30, ClientSize.Width - 20, ClientSize.Height - 73);
			itemList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			if (items != null)
			{
				foreach (ApprovedItem item in items)
				{
					// Every item gets image 0, so all items show the same image once ImageList is
					// set.
					itemList.Items.Add(new ImageListBoxItem(item, 0));
				}
			}
			Controls.Add(captionLabel);
			Controls.Add(itemList);
		}

		public object ImageList
		{
			get { return itemList.ImageList; }
			set { itemList.ImageList = value; }
		}

		public List<ApprovedItem> SelectedItems
		{
			get
			{
				List<ApprovedItem> selected = new List<ApprovedItem>();
				foreach (object item in itemList.SelectedItems)
				{
					ImageListBoxItem listItem = item as ImageListBoxItem;
					// Handles a selection entry that is either a wrapper or a bare value. Anything
					// that is not an ApprovedItem is dropped.
					ApprovedItem approved = (listItem != null ? listItem.Value : item) as ApprovedItem;
					if (approved != null)
					{
						selected.Add(approved);
					}
				}
				return selected;
			}
		}
	}
}
