/*
 * Searches the visual tree recursively for a node of a requested type. FindVisualParent climbs
 * from a node and returns the nearest ancestor of that type. FindVisualChild searches depth-first
 * below a node and returns the first matching descendant. Both return null when no match exists.
 */
using System.Windows;
using System.Windows.Media;

namespace R75Viewer
{
    public static class DependencyObjectExtensions
    {
        public static T FindVisualParent<T>(this DependencyObject child) where T : DependencyObject
        {
            // The node itself is never tested, only its ancestors, and reaching the root without a
            // match yields null.
            DependencyObject parent = VisualTreeHelper.GetParent(child);

            if (parent == null)
                return null;

            T parentT = parent as T;
            if (parentT != null)
                return parentT;

            return FindVisualParent<T>(parent);
        }

        public static T FindVisualChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(parent);
            T childOfType = default(T);

            for (int i = 0; i < count; i++)
            {
                // Each child is tested before its own subtree is searched, and the loop stops at
                // the first match found.
                var child = (Visual)VisualTreeHelper.GetChild(parent, i);
                childOfType = child as T;
                if (childOfType == null)
                {
                    childOfType = FindVisualChild<T>(child);
                }

                if (childOfType != null)
                    break;
            }

            return childOfType;
        }
    }
}
