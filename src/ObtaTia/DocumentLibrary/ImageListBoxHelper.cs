/*
 * Removes the selected entries from a DevExpress image list box, and fills one from a string
 * array, optionally passing each string through a BuildItem delegate first.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ObtaTia.DocumentLibrary
{
    public static class ImageListBoxHelper
    {
        public static void DeleteSelectedItems(ImageListBoxControl listBox)
        {
            // Selected items are copied first so that removing them does not change the collection
            // being enumerated.
            List<object> selectedItems = new List<object>();

            foreach (object item in listBox.SelectedItems)
            {
                if (item != null)
                {
                    selectedItems.Add(item);
                }
            }

            // BeginUpdate/EndUpdate batch the removals into a single redraw.
            listBox.Items.BeginUpdate();

            foreach (object item in selectedItems)
            {
                listBox.Items.Remove(item);
            }

            listBox.Items.EndUpdate();
        }

        public static void AddRange(ImageListBoxControl listBox, string[] stringItems)
        {
            AddRange(listBox, stringItems, null);
        }

        public static void AddRange(ImageListBoxControl listBox, string[] stringItems, BuildItem builder)
        {
            // A null array adds nothing.
            if (stringItems == null)
            {
                return;
            }

            ImageListBoxItem[] items = new ImageListBoxItem[stringItems.Length];

            for (int i = 0; i < items.Length; i++)
            {
                // Each item uses image index 0, and its value is the raw string unless a builder
                // is given.
                items[i] = new ImageListBoxItem(builder == null ? stringItems[i] : builder(stringItems[i]), 0);
            }

            listBox.Items.AddRange(items);
        }
    }
}
