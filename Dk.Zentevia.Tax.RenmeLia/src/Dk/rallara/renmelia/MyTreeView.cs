using System.Windows.Controls;

namespace dk.rallara.renmelia
{
    /// <summary>
    /// Selects a data item in a TreeView by searching the generated containers recursively.
    /// </summary>
    public static class MyTreeView
    {
        public static bool SetSelectedItem(this TreeView treeView, object item)
        {
            return SetSelected(treeView, item);
        }

        /// <summary>
        /// Only containers that have already been generated are found, so items under collapsed or
        /// virtualized nodes return false.
        /// </summary>
        private static bool SetSelected(ItemsControl parent, object child)
        {
            if (parent == null || child == null)
                return false;

            var childNode = parent.ItemContainerGenerator.ContainerFromItem(child) as TreeViewItem;
            if (childNode != null)
            {
                childNode.Focus();
                // Sets IsSelected and returns true from the assignment.
                return childNode.IsSelected = true;
            }

            if (parent.Items.Count > 0)
            {
                foreach (var subChild in parent.Items)
                {
                    // Items without a generated container become null, and the recursive call
                    // treats that as not found.
                    var subNode = parent.ItemContainerGenerator.ContainerFromItem(subChild) as ItemsControl;
                    if (SetSelected(subNode, child))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

    }
}
