/*
 * Extension method that finds the TreeViewItem holding a given data item, then focuses and selects
 * it, searching containers recursively from the top of the tree.
 */
namespace Dk.Zentevia.Tax.RenmeLia
{
    using System.Windows.Controls;

    public static class MyTreeView
    {
        /// <summary>
        /// Bruges til fokus i portefoljekunderne
        /// </summary>
        public static bool SetSelectedItem(this TreeView treeView, object item)
        {
            return SetSelected(treeView, item);
        }

        /// <summary>
        /// Checks the parent's direct containers first, then recurses into each child's container.
        /// ContainerFromItem returns null for containers not yet generated; the null test at the
        /// top turns that into false and the search goes on.
        /// </summary>
        private static bool SetSelected(ItemsControl parent, object child)
        {
            if (parent == null || child == null)
                return false;

            var treeViewItem = parent.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem;

            if (treeViewItem != null)
            {
                treeViewItem.Focus();
                // The assignment yields true, so success is reported back up through every
                // recursion level.
                return treeViewItem.IsSelected = true;
            }

            if (parent.Items.Count > 0)
            {
                foreach (object item in parent.Items)
                {
                    if (SetSelected(parent.ItemContainerGenerator.ContainerFromItem(item) as ItemsControl, child))
                        return true;
                }
            }
            return false;
        }
    }

}
