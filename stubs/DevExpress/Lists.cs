// Stand-in for the DevExpress library (see README): list boxes, image list boxes and checked list boxes with their item collections (DevExpress.XtraEditors, DevExpress.XtraEditors.Controls).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>How items are highlighted under the mouse (kept as a plain value).</summary>
    public enum HotTrackSelectMode
    {
        SelectItemOnClick,
        SelectItemOnHotTrack,
        SelectItemOnHotTrackEx
    }

    /// <summary>
    /// Base of the list controls: a WinForms list box showing the items of Items (in Items order,
    /// or sorted when SortOrder is Ascending). Items may be changed freely; the list follows.
    /// </summary>
    public class BaseListBoxControl : BaseControl, ISupportInitialize
    {
        internal readonly ListBox Inner;
        readonly ListBoxItemCollection items;
        SortOrder sortOrder;
        bool refreshing;

        public BaseListBoxControl()
        {
            items = CreateItems();
            Inner = CreateListBox();
            Inner.Dock = DockStyle.Fill;
            Inner.IntegralHeight = false;
            Controls.Add(Inner);
            AttachInner(Inner);
            Inner.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                if (!refreshing)
                {
                    SelectedIndexChanged?.Invoke(this, e);
                }
            };
            Size = new Size(120, 95);
        }

        internal virtual ListBoxItemCollection CreateItems()
        {
            return new ListBoxItemCollection(this);
        }

        internal virtual ListBox CreateListBox()
        {
            return new ListBox();
        }

        public ListBoxItemCollection Items
        {
            get { return items; }
        }

        public bool MultiColumn
        {
            get { return Inner.MultiColumn; }
            set { Inner.MultiColumn = value; }
        }

        public SelectionMode SelectionMode
        {
            get { return Inner.SelectionMode; }
            set
            {
                try
                {
                    Inner.SelectionMode = value;
                }
                catch (ArgumentException)
                {
                    // A checked list box allows only One or None; other modes are kept out.
                }
            }
        }

        /// <summary>Ascending shows the items sorted by their text; Items keeps its own order.</summary>
        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                Inner.Sorted = value == SortOrder.Ascending;
                RefreshItems();
            }
        }

        /// <summary>
        /// Nothing reads this value, so hovering never selects an item in this stub, unlike
        /// DevExpress, where SelectItemOnHotTrack selects the item under the mouse pointer.
        /// </summary>
        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        public int SelectedIndex
        {
            get
            {
                object item = Inner.SelectedItem;
                return item == null ? -1 : items.IndexOf(item);
            }
            set
            {
                Inner.SelectedIndex = value >= 0 && value < items.Count ? Inner.Items.IndexOf(items[value]) : -1;
            }
        }

        /// <summary>The selected entries of Items.</summary>
        public ReadOnlyCollection<object> SelectedItems
        {
            get
            {
                List<object> selected = new List<object>();
                foreach (object item in Inner.SelectedItems)
                {
                    selected.Add(item);
                }

                return selected.AsReadOnly();
            }
        }

        public event EventHandler SelectedIndexChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Shows Items again in the inner list, keeping the selection of items that remain.</summary>
        internal virtual void RefreshItems()
        {
            List<object> selected = new List<object>();
            foreach (object item in Inner.SelectedItems)
            {
                selected.Add(item);
            }

            refreshing = true;
            try
            {
                Inner.BeginUpdate();
                Inner.Items.Clear();
                foreach (object item in items)
                {
                    Inner.Items.Add(item);
                }

                AfterItemsShown();
                if (Inner.SelectionMode != SelectionMode.None)
                {
                    foreach (object item in selected)
                    {
                        int index = Inner.Items.IndexOf(item);
                        if (index >= 0)
                        {
                            Inner.SetSelected(index, true);
                        }
                    }
                }

                Inner.EndUpdate();
            }
            finally
            {
                refreshing = false;
            }

            if (selected.Count != Inner.SelectedItems.Count)
            {
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal virtual void AfterItemsShown()
        {
        }
    }

    /// <summary>A list box of any objects, shown by their text.</summary>
    public class ListBoxControl : BaseListBoxControl
    {
    }

    /// <summary>A list box of ImageListBoxItem entries; the images are kept as values.</summary>
    public class ImageListBoxControl : BaseListBoxControl
    {
        internal override ListBoxItemCollection CreateItems()
        {
            return new ImageListBoxItemCollection(this);
        }

        public new ImageListBoxItemCollection Items
        {
            get { return (ImageListBoxItemCollection)base.Items; }
        }

        /// <summary>Images of the items (kept as a value).</summary>
        public object ImageList { get; set; }
    }

    /// <summary>
    /// A list of CheckedListBoxItem entries over a CheckedListBox. ItemCheck is raised after an
    /// item's CheckState changed, by a click or in code.
    /// </summary>
    public class CheckedListBoxControl : BaseListBoxControl
    {
        bool settingChecks;

        public CheckedListBoxControl()
        {
            CheckedInner.ItemCheck += delegate(object sender, System.Windows.Forms.ItemCheckEventArgs e)
            {
                if (settingChecks)
                {
                    return;
                }

                CheckedListBoxItem item = CheckedInner.Items[e.Index] as CheckedListBoxItem;
                if (item != null)
                {
                    item.SetState(e.NewValue);
                    RaiseItemCheck(item);
                }
            };
        }

        CheckedListBox CheckedInner
        {
            get { return (CheckedListBox)Inner; }
        }

        internal override ListBox CreateListBox()
        {
            return new CheckedListBox();
        }

        internal override ListBoxItemCollection CreateItems()
        {
            return new CheckedListBoxItemCollection(this);
        }

        public new CheckedListBoxItemCollection Items
        {
            get { return (CheckedListBoxItemCollection)base.Items; }
        }

        public bool CheckOnClick
        {
            get { return CheckedInner.CheckOnClick; }
            set { CheckedInner.CheckOnClick = value; }
        }

        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;

        internal override void AfterItemsShown()
        {
            settingChecks = true;
            try
            {
                for (int i = 0; i < CheckedInner.Items.Count; i++)
                {
                    CheckedListBoxItem item = CheckedInner.Items[i] as CheckedListBoxItem;
                    if (item != null)
                    {
                        CheckedInner.SetItemCheckState(i, item.CheckState);
                    }
                }
            }
            finally
            {
                settingChecks = false;
            }
        }

        /// <summary>Called when an item's CheckState was set in code.</summary>
        internal void OnItemCheckStateChanged(CheckedListBoxItem item)
        {
            int shown = CheckedInner.Items.IndexOf(item);
            if (shown >= 0)
            {
                settingChecks = true;
                try
                {
                    CheckedInner.SetItemCheckState(shown, item.CheckState);
                }
                finally
                {
                    settingChecks = false;
                }
            }

            RaiseItemCheck(item);
        }

        void RaiseItemCheck(CheckedListBoxItem item)
        {
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(Items.IndexOf(item), item.CheckState));
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a list control; every change is shown in the list (once, between BeginUpdate and EndUpdate).</summary>
    public class ListBoxItemCollection : IEnumerable
    {
        readonly List<object> items = new List<object>();
        readonly BaseListBoxControl owner;
        int updateCount;
        bool changedInUpdate;

        internal ListBoxItemCollection(BaseListBoxControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
        }

        public int Add(object item)
        {
            items.Add(item);
            Attach(item);
            Changed();
            return items.Count - 1;
        }

        public void AddRange(object[] newItems)
        {
            foreach (object item in newItems)
            {
                items.Add(item);
                Attach(item);
            }

            Changed();
        }

        /// <summary>Removes an item, given either the item itself or its value.</summary>
        public void Remove(object item)
        {
            int index = IndexOf(item);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            Detach(items[index]);
            items.RemoveAt(index);
            Changed();
        }

        public void Clear()
        {
            foreach (object item in items)
            {
                Detach(item);
            }

            items.Clear();
            Changed();
        }

        /// <summary>Index of an item, given either the item itself or its value.</summary>
        public int IndexOf(object item)
        {
            int index = items.IndexOf(item);
            if (index >= 0)
            {
                return index;
            }

            for (int i = 0; i < items.Count; i++)
            {
                object value = ItemValue(items[i]);
                if (!ReferenceEquals(value, items[i]) && Equals(value, item))
                {
                    return i;
                }
            }

            return -1;
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && changedInUpdate)
            {
                changedInUpdate = false;
                owner.RefreshItems();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        internal virtual object ItemValue(object item)
        {
            return item;
        }

        internal virtual void Attach(object item)
        {
        }

        internal virtual void Detach(object item)
        {
        }

        void Changed()
        {
            if (updateCount > 0)
            {
                changedInUpdate = true;
            }
            else
            {
                owner.RefreshItems();
            }
        }
    }

    /// <summary>An entry of an ImageListBoxControl: a value shown by its text, and an image index.</summary>
    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex)
        {
            Value = value;
            ImageIndex = imageIndex;
        }

        public object Value { get; set; }

        /// <summary>
        /// The index is only stored, and the ImageList is never used for drawing, so this stub
        /// shows each item as text alone, unlike DevExpress, which draws the item's image from the
        /// control's ImageList next to its text.
        /// </summary>
        public int ImageIndex { get; set; }

        public override string ToString()
        {
            return DevExpress.Data.DataHelper.ToText(Value);
        }
    }

    public class ImageListBoxItemCollection : ListBoxItemCollection
    {
        internal ImageListBoxItemCollection(BaseListBoxControl owner)
            : base(owner)
        {
        }

        public new ImageListBoxItem this[int index]
        {
            get { return (ImageListBoxItem)base[index]; }
        }

        public void AddRange(ImageListBoxItem[] newItems)
        {
            base.AddRange(newItems);
        }

        internal override object ItemValue(object item)
        {
            ImageListBoxItem listItem = item as ImageListBoxItem;
            return listItem == null ? item : listItem.Value;
        }
    }

    /// <summary>An entry of a CheckedListBoxControl: a value shown by its text, and a check state.</summary>
    public class CheckedListBoxItem
    {
        CheckState checkState;

        public CheckedListBoxItem(object value)
            : this(value, CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, bool isChecked)
            : this(value, isChecked ? CheckState.Checked : CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, CheckState checkState)
        {
            Value = value;
            this.checkState = checkState;
        }

        public object Value { get; set; }

        /// <summary>Setting it updates the list and raises the list's ItemCheck when the state changes.</summary>
        public CheckState CheckState
        {
            get { return checkState; }
            set
            {
                if (checkState == value)
                {
                    return;
                }

                checkState = value;
                if (Owner != null)
                {
                    Owner.OnItemCheckStateChanged(this);
                }
            }
        }

        internal CheckedListBoxControl Owner { get; set; }

        internal void SetState(CheckState state)
        {
            checkState = state;
        }

        public override string ToString()
        {
            return DevExpress.Data.DataHelper.ToText(Value);
        }
    }

    public class CheckedListBoxItemCollection : ListBoxItemCollection
    {
        readonly CheckedListBoxControl control;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner)
            : base(owner)
        {
            control = owner;
        }

        public new CheckedListBoxItem this[int index]
        {
            get { return (CheckedListBoxItem)base[index]; }
        }

        public void AddRange(CheckedListBoxItem[] newItems)
        {
            base.AddRange(newItems);
        }

        internal override object ItemValue(object item)
        {
            CheckedListBoxItem listItem = item as CheckedListBoxItem;
            return listItem == null ? item : listItem.Value;
        }

        internal override void Attach(object item)
        {
            CheckedListBoxItem listItem = item as CheckedListBoxItem;
            if (listItem != null)
            {
                listItem.Owner = control;
            }
        }

        internal override void Detach(object item)
        {
            CheckedListBoxItem listItem = item as CheckedListBoxItem;
            if (listItem != null && listItem.Owner == control)
            {
                listItem.Owner = null;
            }
        }
    }
}
