// Stand-in for the DevExpress library (see README): tabbed MDI manager (DevExpress.XtraTabbedMdi) keeping one page per MDI child, with a tab strip over the MDI area.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTabbedMdi
{
    /// <summary>
    /// Follows the MDI children of MdiParent: a page is added when a child joins the MDI area
    /// and removed when it closes. A tab strip docked at the top of the parent shows one tab per
    /// page; choosing a tab activates its child and activating a child selects its tab.
    /// Children are shown maximized, filling the area under the strip.
    /// </summary>
    public class XtraTabbedMdiManager : Component
    {
        readonly XtraMdiTabPageCollection pages = new XtraMdiTabPageCollection();
        Form mdiParent;
        MdiClient client;
        TabControl strip;
        bool syncing;

        public XtraTabbedMdiManager()
        {
        }

        public XtraTabbedMdiManager(IContainer container)
        {
            container.Add(this);
        }

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                if (mdiParent == value)
                {
                    return;
                }

                Detach();
                mdiParent = value;
                Attach();
            }
        }

        public XtraMdiTabPageCollection Pages
        {
            get { return pages; }
        }

        /// <summary>The page of the active MDI child; setting it activates that page's child.</summary>
        public XtraMdiTabPage SelectedPage
        {
            get { return mdiParent == null ? null : pages.Find(mdiParent.ActiveMdiChild); }
            set
            {
                if (value != null && value.MdiChild != null && !value.MdiChild.IsDisposed)
                {
                    value.MdiChild.Activate();
                    SelectTab(value);
                }
            }
        }

        void Attach()
        {
            if (mdiParent == null)
            {
                return;
            }

            // The tabs here are a WinForms TabControl docked over the parent, where DevExpress
            // draws its own tab header.
            strip = new TabControl { Dock = DockStyle.Top, Height = 22, Visible = false, TabStop = false };
            strip.SelectedIndexChanged += delegate
            {
                int index = strip.SelectedIndex;
                if (!syncing && index >= 0 && index < pages.Count)
                {
                    SelectedPage = pages[index];
                }
            };
            mdiParent.Controls.Add(strip);
            mdiParent.ControlAdded += OnParentControlAdded;
            mdiParent.MdiChildActivate += OnMdiChildActivate;
            foreach (Control control in mdiParent.Controls)
            {
                AttachClient(control as MdiClient);
            }

            foreach (Form child in mdiParent.MdiChildren)
            {
                AddPage(child);
            }
        }

        void Detach()
        {
            if (mdiParent == null)
            {
                return;
            }

            mdiParent.ControlAdded -= OnParentControlAdded;
            mdiParent.MdiChildActivate -= OnMdiChildActivate;
            if (client != null)
            {
                client.ControlAdded -= OnClientControlAdded;
                client.ControlRemoved -= OnClientControlRemoved;
                client = null;
            }

            if (strip != null)
            {
                mdiParent.Controls.Remove(strip);
                strip.Dispose();
                strip = null;
            }

            while (pages.Count > 0)
            {
                RemovePage(pages[0].MdiChild);
            }
        }

        void OnParentControlAdded(object sender, ControlEventArgs e)
        {
            AttachClient(e.Control as MdiClient);
        }

        void AttachClient(MdiClient mdiClient)
        {
            if (mdiClient == null || mdiClient == client)
            {
                return;
            }

            client = mdiClient;
            client.ControlAdded += OnClientControlAdded;
            client.ControlRemoved += OnClientControlRemoved;
        }

        void OnClientControlAdded(object sender, ControlEventArgs e)
        {
            AddPage(e.Control as Form);
        }

        void OnClientControlRemoved(object sender, ControlEventArgs e)
        {
            RemovePage(e.Control as Form);
        }

        void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form child = mdiParent.ActiveMdiChild;
            if (child != null && pages.Find(child) == null)
            {
                AddPage(child);
            }

            SelectTab(pages.Find(child));
        }

        void AddPage(Form child)
        {
            if (child == null || pages.Find(child) != null)
            {
                return;
            }

            XtraMdiTabPage page = new XtraMdiTabPage(child);
            pages.Add(page);
            child.FormClosed += OnChildClosed;
            child.TextChanged += OnChildTextChanged;
            child.WindowState = FormWindowState.Maximized;
            if (strip != null)
            {
                syncing = true;
                strip.TabPages.Add(new TabPage(child.Text));
                strip.Visible = true;
                syncing = false;
            }
        }

        void RemovePage(Form child)
        {
            XtraMdiTabPage page = pages.Find(child);
            if (page == null)
            {
                return;
            }

            int index = pages.IndexOf(page);
            pages.RemoveAt(index);
            child.FormClosed -= OnChildClosed;
            child.TextChanged -= OnChildTextChanged;
            if (strip != null && index < strip.TabPages.Count)
            {
                syncing = true;
                strip.TabPages.RemoveAt(index);
                strip.Visible = pages.Count > 0;
                syncing = false;
            }
        }

        void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            RemovePage(sender as Form);
        }

        void OnChildTextChanged(object sender, EventArgs e)
        {
            int index = pages.IndexOf(pages.Find(sender as Form));
            if (strip != null && index >= 0 && index < strip.TabPages.Count)
            {
                strip.TabPages[index].Text = ((Form)sender).Text;
            }
        }

        void SelectTab(XtraMdiTabPage page)
        {
            int index = pages.IndexOf(page);
            if (strip != null && index >= 0 && index < strip.TabPages.Count && strip.SelectedIndex != index)
            {
                syncing = true;
                strip.SelectedIndex = index;
                syncing = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Detach();
                mdiParent = null;
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>The page of one MDI child.</summary>
    public class XtraMdiTabPage
    {
        internal XtraMdiTabPage(Form mdiChild)
        {
            MdiChild = mdiChild;
        }

        public Form MdiChild { get; private set; }
    }

    /// <summary>The pages of an XtraTabbedMdiManager, in the order their children were opened.</summary>
    public class XtraMdiTabPageCollection : IEnumerable
    {
        readonly List<XtraMdiTabPage> pages = new List<XtraMdiTabPage>();

        public int Count
        {
            get { return pages.Count; }
        }

        public XtraMdiTabPage this[int index]
        {
            get { return pages[index]; }
        }

        internal int IndexOf(XtraMdiTabPage page)
        {
            return page == null ? -1 : pages.IndexOf(page);
        }

        public IEnumerator GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        internal void Add(XtraMdiTabPage page)
        {
            pages.Add(page);
        }

        internal void RemoveAt(int index)
        {
            pages.RemoveAt(index);
        }

        internal XtraMdiTabPage Find(Form child)
        {
            return child == null ? null : pages.Find(p => p.MdiChild == child);
        }
    }
}
