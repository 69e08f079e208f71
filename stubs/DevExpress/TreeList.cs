// Stand-in for the DevExpress library (see README): tree list over a WinForms TreeView (DevExpress.XtraTreeList, .Nodes, .Columns).
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree of nodes holding one value per column, shown in a TreeView by the value of the
    /// first column. Mouse events of the tree view are raised as this control's events; a click
    /// with any button focuses the node under the mouse.
    /// </summary>
    public class TreeList : BaseControl
    {
        internal readonly TreeView View;
        readonly TreeListNodes nodes;
        readonly TreeListColumnCollection columns;

        public TreeList()
        {
            nodes = new TreeListNodes(this, null);
            columns = new TreeListColumnCollection();
            View = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(View);
            AttachInner(View);
            View.NodeMouseClick += delegate(object sender, TreeNodeMouseClickEventArgs e) { View.SelectedNode = e.Node; };
            Size = new Size(200, 200);
        }

        /// <summary>The top-level nodes.</summary>
        public TreeListNodes Nodes
        {
            get { return nodes; }
        }

        public TreeListColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>The images of the nodes (an ImageList), shown by each node's ImageIndex.</summary>
        public object SelectImageList
        {
            get { return View.ImageList; }
            set { View.ImageList = value as ImageList; }
        }

        /// <summary>The selected node, or null.</summary>
        public TreeListNode FocusedNode
        {
            get { return View.SelectedNode == null ? null : View.SelectedNode.Tag as TreeListNode; }
            set { View.SelectedNode = value == null ? null : value.ViewNode; }
        }

        /// <summary>
        /// Adds a node under parentNode (or at the top when it is null). nodeData is an object[]
        /// with one value per column, or a single value for the first column.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(nodeData as object[] ?? new object[] { nodeData });
            (parentNode == null ? nodes : parentNode.Nodes).Add(node);
            return node;
        }

        public void ExpandAll()
        {
            View.ExpandAll();
        }

        internal int ColumnIndex(object column)
        {
            if (column is int)
            {
                return (int)column;
            }

            TreeListColumn treeColumn = column as TreeListColumn;
            if (treeColumn != null)
            {
                return columns.IndexOf(treeColumn);
            }

            string name = column as string;
            if (name != null)
            {
                for (int i = 0; i < columns.Count; i++)
                {
                    if (columns[i].FieldName == name || columns[i].Name == name || columns[i].Caption == name)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }
    }

}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
    }

    public class TreeListColumnCollection : IEnumerable
    {
        readonly List<TreeListColumn> columns = new List<TreeListColumn>();

        public int Count
        {
            get { return columns.Count; }
        }

        public TreeListColumn this[int index]
        {
            get { return columns[index]; }
        }

        /// <summary>Adds a new column and returns it.</summary>
        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn { VisibleIndex = columns.Count };
            columns.Add(column);
            return column;
        }

        public void Add(TreeListColumn column)
        {
            columns.Add(column);
        }

        public int IndexOf(TreeListColumn column)
        {
            return columns.IndexOf(column);
        }

        public IEnumerator GetEnumerator()
        {
            return columns.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a TreeList: one value per column, a Tag, and child nodes.</summary>
    public class TreeListNode
    {
        readonly List<object> values;
        readonly TreeListNodes nodes;

        internal TreeListNode(object[] values)
        {
            this.values = new List<object>(values);
            nodes = new TreeListNodes(null, this);
            ViewNode = new TreeNode(ValueText()) { Tag = this };
        }

        internal readonly TreeNode ViewNode;

        internal TreeListNodes Owner { get; set; }

        public object Tag { get; set; }

        /// <summary>The node's image in the tree's SelectImageList; -1 for none.</summary>
        public int ImageIndex
        {
            get { return ViewNode.ImageIndex; }
            set { ViewNode.ImageIndex = value; }
        }

        /// <summary>The node's image while it is selected.</summary>
        public int SelectImageIndex
        {
            get { return ViewNode.SelectedImageIndex; }
            set { ViewNode.SelectedImageIndex = value; }
        }

        public TreeListNodes Nodes
        {
            get { return nodes; }
        }

        public TreeListNode ParentNode
        {
            get { return Owner == null ? null : Owner.ParentNode; }
        }

        /// <summary>The tree list the node belongs to, or null while it is not in one.</summary>
        public XtraTreeList.TreeList TreeList
        {
            get { return Owner == null ? null : Owner.TreeList; }
        }

        /// <summary>The value of a column, given by index, field name or TreeListColumn.</summary>
        public object GetValue(object column)
        {
            int index = ColumnIndex(column);
            return index >= 0 && index < values.Count ? values[index] : null;
        }

        int ColumnIndex(object column)
        {
            if (column is int)
            {
                return (int)column;
            }

            return TreeList == null ? -1 : TreeList.ColumnIndex(column);
        }

        string ValueText()
        {
            return values.Count > 0 ? DevExpress.Data.DataHelper.ToText(values[0]) : string.Empty;
        }
    }

    /// <summary>The child nodes of a TreeList or of a node.</summary>
    public class TreeListNodes : IEnumerable
    {
        readonly List<TreeListNode> nodes = new List<TreeListNode>();
        readonly XtraTreeList.TreeList treeList;
        readonly TreeListNode parentNode;

        internal TreeListNodes(XtraTreeList.TreeList treeList, TreeListNode parentNode)
        {
            this.treeList = treeList;
            this.parentNode = parentNode;
        }

        internal XtraTreeList.TreeList TreeList
        {
            get { return parentNode == null ? treeList : parentNode.TreeList; }
        }

        internal TreeListNode ParentNode
        {
            get { return parentNode; }
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return nodes[index]; }
        }

        internal void Add(TreeListNode node)
        {
            nodes.Add(node);
            node.Owner = this;
            ViewNodes.Add(node.ViewNode);
        }

        public IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        TreeNodeCollection ViewNodes
        {
            get { return parentNode == null ? treeList.View.Nodes : parentNode.ViewNode.Nodes; }
        }
    }
}
