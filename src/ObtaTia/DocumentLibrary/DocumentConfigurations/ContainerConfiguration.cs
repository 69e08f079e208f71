/*
 * Abstract base for configurations that own child nodes in a DevExpress tree list. Subclasses
 * define how children are appended under a given node and how a named child is removed.
 */
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;


namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
	/// <summary>
	/// Base Definition for a document configuration Class,
	/// </summary>
	public abstract class ContainerConfiguration : DocumentConfiguration, ObtaTia.DocumentLibrary.DocumentConfigurations.IContainerConfiguration
    {
        /// <summary>
        /// Hides the inherited member with new. Reads and writes go straight through to
        /// base.TreeViewNode, so no second node is stored.
        /// </summary>
        public new TreeListNode TreeViewNode { get {  return base.TreeViewNode; } set {  base.TreeViewNode = value; } }

        public abstract void AppendChildNodes(TreeListNode treeNode);
        public abstract void DeleteNode(string name);
    }
}
