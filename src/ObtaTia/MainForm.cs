/*
 * Builds the navigation tree by reflecting over its own assembly and opens documents from it.
 * Folder nodes come first from every FolderEnumeration subclass, then one node per configuration
 * with a display attribute, hung under the folder node its BaseId names. LoadFolders must run
 * before LoadConfigurations because only it fills folderNodes. Double-click shows the
 * configuration's dialog and then its document in a tabbed MDI page. Right-click passes the
 * configuration to BarManagerHelper for a context menu. The MDI and bar managers are stored on
 * static helpers that ShowDocument and the context menu call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.DocumentLibrary.DocumentForms;

namespace ObtaTia
{
    /// <summary>
    /// The main window: the navigation tree of report folders on the left, the generated documents
    /// in tabbed MDI pages on the right.
    /// </summary>
    public class MainForm : DevExpress.XtraEditors.XtraForm
    {
        private readonly TreeList navigationTree;
        private readonly XtraTabbedMdiManager mdiManager;
        private readonly BarManager barManager;
        private readonly PopupMenu popupMenu;
        /// <summary>
        /// Maps a folder's internal name to its node; a configuration is nested only when its
        /// BaseId equals one of these keys.
        /// </summary>
        private readonly Dictionary<string, TreeListNode> folderNodes = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// Starts empty and grows in SetNodeImage, so any icon index in use has a slot.
        /// </summary>
        private readonly ImageList treeImages = new ImageList();

        public MainForm()
        {
            Text = "ObtaTia";
            IsMdiContainer = true;
            Width = 1000;
            Height = 700;

            navigationTree = new TreeList();
            navigationTree.Name = "navigationTree";
            navigationTree.Dock = DockStyle.Left;
            navigationTree.Width = 300;
            navigationTree.Columns.Add();
            // Nodes' ImageIndex and SelectImageIndex refer to this list.
            navigationTree.SelectImageList = treeImages;
            Controls.Add(navigationTree);

            // The scan that fills the inventory database opens from the menu, in its own window.
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem scanMenu = new ToolStripMenuItem("&Scan");
            scanMenu.DropDownItems.Add("&Network scan...", null, new EventHandler(networkScan_Click));
            menu.Items.Add(scanMenu);
            ToolStripMenuItem settingsItem = new ToolStripMenuItem("Settings...");
            settingsItem.Click += new EventHandler(settingsItem_Click);
            menu.Items.Add(settingsItem);
            Controls.Add(menu);
            MainMenuStrip = menu;

            mdiManager = new XtraTabbedMdiManager();
            mdiManager.MdiParent = this;
            MdiHelper.MdiManager = mdiManager;

            barManager = new BarManager();
            barManager.Form = this;
            BarManagerHelper.BarManager = barManager;
            popupMenu = new PopupMenu(barManager);

            navigationTree.DoubleClick += new EventHandler(navigationTree_DoubleClick);
            navigationTree.MouseUp += new MouseEventHandler(navigationTree_MouseUp);

            // Order matters: configurations look up folder nodes that LoadFolders creates.
            LoadFolders();
            LoadConfigurations();
            navigationTree.ExpandAll();
        }

        /// <summary>
        /// Hangs every configuration class of the program that has a display attribute under the
        /// folder the attribute names, ordered by its sort order.
        /// </summary>
        private void LoadConfigurations()
        {
            List<DocumentConfigTypeInfo> infos = new List<DocumentConfigTypeInfo>();
            foreach (Type type in typeof(MainForm).Assembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(DocumentConfiguration)) && !type.IsAbstract)
                {
                    object[] attributes = type.GetCustomAttributes(typeof(DisplayAttribute), false);
                    if (attributes.Length > 0)
                    {
                        infos.Add(new DocumentConfigTypeInfo(type, (DisplayAttribute)attributes[0]));
                    }
                }
            }

            // OrderBy is stable, so configurations with equal SortOrder keep the order GetTypes
            // returned them in.
            foreach (DocumentConfigTypeInfo info in infos.OrderBy(i => i.Display.SortOrder))
            {
                TreeListNode folderNode;
                // A null BaseId becomes the empty string because Dictionary rejects null keys. An
                // unknown id leaves folderNode null, which appends the node at the root.
                folderNodes.TryGetValue(info.Display.BaseId ?? string.Empty, out folderNode);
                info.TreeViewNode = navigationTree.AppendNode(new object[] { info.DisplayName }, folderNode);
                info.TreeViewNode.Tag = info;
                IconAttribute icon = (IconAttribute)Attribute.GetCustomAttribute(info.ConfigurationType, typeof(IconAttribute));
                // A class without an icon attribute gets index -1, which shows no image.
                SetNodeImage(info.TreeViewNode, icon == null ? -1 : icon.IconIndex);
            }
        }

        private void networkScan_Click(object sender, EventArgs e)
        {
            using (NetworkScan.ScanForm scanForm = new NetworkScan.ScanForm())
            {
                scanForm.ShowDialog(this);
            }
        }

        private DocumentConfigInfo SelectedInfo
        {
            // Null when no node is focused or its tag is not a DocumentConfigInfo, so double-click
            // and right-click then do nothing.
            get { return navigationTree.FocusedNode == null ? null : navigationTree.FocusedNode.Tag as DocumentConfigInfo; }
        }

        private void navigationTree_DoubleClick(object sender, EventArgs e)
        {
            DocumentConfigInfo info = SelectedInfo;
            if (info != null)
            {
                OpenConfiguration(info.GetDocumentConfiguration());
            }
        }

        private void settingsItem_Click(object sender, EventArgs e)
        {
            using (SettingsForm dialog = new SettingsForm())
            {
                dialog.ShowDialog(this);
            }
        }

        private void navigationTree_MouseUp(object sender, MouseEventArgs e)
        {
            DocumentConfigInfo info = SelectedInfo;
            if (e.Button == MouseButtons.Right && info != null)
            {
                BarManagerHelper.ShowContextMenu(info.GetDocumentConfiguration(), info.DisplayName, popupMenu);
            }
        }

        /// <summary>
        /// Shows the configuration's dialog; OK builds its document into a tabbed page, the open
        /// page of the same configuration when there is one.
        /// </summary>
        public void OpenConfiguration(DocumentConfiguration configuration)
        {
            using (ConfigurationForm dialog = new ConfigurationForm(configuration))
            {
                // Cancelling returns before anything is built; the dialog is disposed before
                // ShowDocument runs.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            ShowDocument(configuration);
        }

        public DocumentForm ShowDocument(DocumentConfiguration configuration)
        {
            int previousPage = -1;
            // Matches an open document by the configuration's type full name; previousPage
            // receives that page's index and stays -1 when none is found.
            DocumentForm documentForm = MdiHelper.SearchEquivalentDocument(typeof(DocumentForm), configuration.GetType().FullName, ref previousPage);
            if (documentForm != null)
            {
                MdiHelper.SelectPage(previousPage);
            }
            else
            {
                documentForm = new DocumentForm();
                documentForm.MdiParent = this;
                documentForm.Show();
            }
            // An existing page is reused and shows the document of the new configuration.
            documentForm.ShowDocument(configuration);
            return documentForm;
        }

        /// <summary>
        /// Shows the icon of the given index on a node; the images are blank placeholders, one for
        /// each index in use.
        /// </summary>
        private void SetNodeImage(TreeListNode node, int iconIndex)
        {
            // Adds blank bitmaps until the index exists: index 3 with an empty list adds four
            // images (0 to 3). An index of -1 adds none.
            while (treeImages.Images.Count <= iconIndex)
            {
                treeImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            }
            node.ImageIndex = iconIndex;
            node.SelectImageIndex = iconIndex;
        }

        /// <summary>
        /// Builds the folder nodes of every folder enumeration in the program, ordered by their
        /// sort index; a folder whose parent is unknown stands at the root.
        /// </summary>
        private void LoadFolders()
        {
            List<FolderDefinition> folders = new List<FolderDefinition>();
            foreach (Type type in typeof(MainForm).Assembly.GetTypes())
            {
                if (type.IsSubclassOf(typeof(FolderEnumeration)) && !type.IsAbstract)
                {
                    folders.AddRange(((FolderEnumeration)Activator.CreateInstance(type)).Folders);
                }
            }

            // Folders are placed in sort-index order, but a child may wait until its parent node
            // exists.
            List<FolderDefinition> pending = folders.OrderBy(folder => folder.SortIndex).ToList();
            while (pending.Count > 0)
            {
                // Picks the first pending folder whose parent is null, already built, or defined
                // by no folder at all. Example: A (sort 1, parent B) and B (sort 2, no parent)
                // place B first, then A under B. When no folder qualifies, as with parents that
                // name each other, the first pending one is taken, so the loop always ends and
                // that folder goes to the root.
                FolderDefinition folder = pending.FirstOrDefault(f => f.Parent == null || folderNodes.ContainsKey(f.Parent)
                    || !folders.Any(other => other.InternalName == f.Parent)) ?? pending[0];
                pending.Remove(folder);
                TreeListNode parentNode = null;
                if (folder.Parent != null)
                {
                    // Stays null when the parent has no node, placing the folder at the root.
                    folderNodes.TryGetValue(folder.Parent, out parentNode);
                }
                TreeListNode node = navigationTree.AppendNode(new object[] { folder.DisplayName }, parentNode);
                node.Tag = folder;
                SetNodeImage(node, folder.IconIndex);
                // The indexer overwrites: a later folder with the same internal name takes the
                // key, and folders and configurations placed after it go under the later node.
                folderNodes[folder.InternalName] = node;
            }
        }
    }
}
