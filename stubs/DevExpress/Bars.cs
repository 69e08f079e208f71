// Stand-in for the DevExpress library (see README): bar manager, bar items and popup menus (DevExpress.XtraBars), the menus shown as a ContextMenuStrip.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Owner of bar items: the form they belong to and the images their ImageIndex refers to.</summary>
    public class BarManager : Component
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public Control Form { get; set; }

        /// <summary>Images of the items; an ImageList is used for the menu pictures.</summary>
        public object Images { get; set; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; private set; }

        public BarItemLink Link { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command that can appear in menus through its links.</summary>
    public class BarItem : Component
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();

        public BarManager Manager { get; set; }

        public string Caption { get; set; }

        public string Name { get; set; }

        public int ImageIndex { get; set; } = -1;

        /// <summary>The places (menu entries) where the item is shown.</summary>
        public ReadOnlyCollection<BarItemLink> Links
        {
            get { return links.AsReadOnly(); }
        }

        /// <summary>Raised when one of the item's links is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        internal void AddLink(BarItemLink link)
        {
            links.Add(link);
        }

        internal void RemoveLink(BarItemLink link)
        {
            links.Remove(link);
        }

        internal void PerformClick(BarItemLink link)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
            : this(manager, caption, -1)
        {
        }

        public BarButtonItem(BarManager manager, string caption, int imageIndex)
        {
            Manager = manager;
            Caption = caption;
            ImageIndex = imageIndex;
        }
    }

    /// <summary>An entry of a menu showing a BarItem; BeginGroup puts a separator before it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; set; }
    }

    /// <summary>A context menu of item links, shown with an optional caption as its first line.</summary>
    public class PopupMenu : Component
    {
        readonly List<BarItemLink> links = new List<BarItemLink>();
        ContextMenuStrip menu;

        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public PopupMenu(BarManager manager)
        {
            Manager = manager;
        }

        public BarManager Manager { get; set; }

        public string MenuCaption { get; set; }

        /// <summary>The entries of the menu, in order.</summary>
        public ReadOnlyCollection<BarItemLink> ItemLinks
        {
            get { return links.AsReadOnly(); }
        }

        /// <summary>Adds an entry for the item and returns it.</summary>
        public BarItemLink AddItem(BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            links.Add(link);
            item.AddLink(link);
            return link;
        }

        /// <summary>Removes every entry.</summary>
        public void ClearLinks()
        {
            foreach (BarItemLink link in links)
            {
                link.Item.RemoveLink(link);
            }

            links.Clear();
        }

        /// <summary>Shows the menu at a point in screen coordinates.</summary>
        public void ShowPopup(Point point)
        {
            if (menu != null)
            {
                menu.Dispose();
            }

            menu = new ContextMenuStrip();
            if (!string.IsNullOrEmpty(MenuCaption))
            {
                menu.Items.Add(new ToolStripLabel(MenuCaption) { Font = new Font(menu.Font, FontStyle.Bold) });
            }

            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && menu.Items.Count > 0)
                {
                    menu.Items.Add(new ToolStripSeparator());
                }

                BarItemLink clicked = link;
                ToolStripMenuItem entry = new ToolStripMenuItem(link.Item.Caption);
                ImageList images = (link.Item.Manager ?? Manager) == null ? null : (link.Item.Manager ?? Manager).Images as ImageList;
                if (images != null && link.Item.ImageIndex >= 0 && link.Item.ImageIndex < images.Images.Count)
                {
                    entry.Image = images.Images[link.Item.ImageIndex];
                }

                entry.Click += delegate { clicked.Item.PerformClick(clicked); };
                menu.Items.Add(entry);
            }

            menu.Show(point);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null)
            {
                menu.Dispose();
                menu = null;
            }

            base.Dispose(disposing);
        }
    }
}
