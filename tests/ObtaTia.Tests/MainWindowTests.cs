/*
 * Builds MainForm without showing it and walks its single TreeList to check which folder nodes
 * appear, how they nest, and which image each node shows. All yields each node before its
 * children, depth first, so node order follows the tree. Folder nodes carry a FolderDefinition in
 * Tag, and the icon test treats every other node as a DocumentConfigTypeInfo whose configuration
 * type may have an IconAttribute.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using Xunit;

namespace ObtaTia.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Recursive pre-order walk; each level starts a new iterator, so depth costs nested
        /// enumerators.
        /// </summary>
        private static IEnumerable<TreeListNode> All(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                yield return node;
                foreach (TreeListNode child in All(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void TreeShowsTheEventFoldersNestedAndOrdered()
        {
            using (MainForm form = new MainForm())
            {
                TreeList tree = form.Controls.OfType<TreeList>().Single();
                List<TreeListNode> folders = All(tree.Nodes).Where(n => n.Tag is FolderDefinition).ToList();

                // Only folder nodes are compared at the top level, so configuration nodes there do
                // not affect the order.
                Assert.Equal(new[] { "Reports", "Tables" }, tree.Nodes.Cast<TreeListNode>().Where(n => n.Tag is FolderDefinition).Select(n => (string)n.GetValue(0)));
                TreeListNode reports = tree.Nodes.Cast<TreeListNode>().First();
                Assert.Equal(new[] { "Event reports", "Print", "Connections", "Event tables" },
                    reports.Nodes.Cast<TreeListNode>().Where(n => n.Tag is FolderDefinition).Select(n => (string)n.GetValue(0)));
                // Counts folders whose definition type lies in the DocumentLibrary namespaces,
                // either top-level or directly under Reports: the two top folders plus the four
                // under Reports make six.
                Assert.Equal(6, folders.Count(n => n.Tag.GetType().Namespace.StartsWith("ObtaTia.DocumentLibrary")
                    && (((FolderDefinition)n.Tag).Parent == null || ((FolderDefinition)n.Tag).Parent == "Reports")));
            }
        }

        [Fact]
        public void TreeNodesShowTheIconsOfTheirFoldersAndConfigurations()
        {
            using (MainForm form = new MainForm())
            {
                TreeList tree = form.Controls.OfType<TreeList>().Single();
                // The select image list is cast to a WinForms ImageList; every index must lie
                // below its image count.
                int images = ((System.Windows.Forms.ImageList)tree.SelectImageList).Images.Count;
                foreach (TreeListNode node in All(tree.Nodes))
                {
                    FolderDefinition folder = node.Tag as FolderDefinition;
                    // A node that is not a folder must hold a DocumentConfigTypeInfo, or the cast
                    // throws.
                    IconAttribute icon = folder != null ? null
                        : (IconAttribute)System.Attribute.GetCustomAttribute(((DocumentConfigTypeInfo)node.Tag).ConfigurationType, typeof(IconAttribute));
                    // A configuration type without IconAttribute is expected to show no image,
                    // index -1.
                    int expected = folder != null ? folder.IconIndex : icon == null ? -1 : icon.IconIndex;
                    Assert.Equal(expected, node.ImageIndex);
                    Assert.True(node.ImageIndex < images);
                }
                Assert.Equal(7, tree.Nodes[0].ImageIndex);
            }
        }
    }
}
