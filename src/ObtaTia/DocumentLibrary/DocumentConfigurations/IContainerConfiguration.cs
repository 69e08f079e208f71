using DevExpress.XtraTreeList.Nodes;

namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// A configuration that holds child nodes of its own in the navigation tree.
    /// </summary>
    public interface IContainerConfiguration
    {
        void AppendChildNodes(TreeListNode treeNode);

        void DeleteNode(string name);
    }
}
