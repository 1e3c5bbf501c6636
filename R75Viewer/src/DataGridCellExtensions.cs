/*
 * Walks up the visual tree from a DataGrid cell to its enclosing DataGridRow, returning null if
 * the walk runs out of parents first.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;

namespace R75Viewer
{
    public static class DataGridCellExtensions
    {
        public static DataGridRow Row(this DataGridCell cell)
        {
            DependencyObject row = cell;
            while (row != null && !(row is DataGridRow))
            {
                row = VisualTreeHelper.GetParent(row);
            }

            return (DataGridRow)row;
        }
    }
}
