/*
 * Finds the visual DataGridCell for a row and column index, or for the grid's current cell, by
 * locating the row's DataGridCellsPresenter and asking its generator for the container at the
 * column's index. GetCell handles rows whose presenter is not yet realized by scrolling the item
 * into view and running layout before searching again.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace R75Viewer
{
    public static class DataGridExtensions
    {
        public static DataGridCell GetCell(this DataGrid grid, DataGridRow row, int column)
        {
            if (row != null)
            {
                var presenter = row.FindVisualChild<DataGridCellsPresenter>();

                if (presenter == null)
                {
                    // Scrolling the item and column into view and updating layout realizes the
                    // row's visuals, so the second search can find the presenter.
                    grid.ScrollIntoView(row.Item, grid.Columns[column]);
                    grid.UpdateLayout();
                    presenter = row.FindVisualChild<DataGridCellsPresenter>();
                }

                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                return cell;
            }

            return null;
        }

        public static DataGridCell GetCurrentDataGridCell(this DataGrid grid)
        {
            DataGridCellInfo currentInfo = grid.CurrentCell;

            DataGridCell ret = null;

            // Null when the current item's row has no container, for example when it is not
            // realized, and the method then returns null.
            DataGridRow rowContainer = (DataGridRow)grid.ItemContainerGenerator.ContainerFromItem(currentInfo.Item);
            if (rowContainer != null)
            {
                int columnIndex = grid.Columns.IndexOf(currentInfo.Column);
                if (columnIndex > -1)
                {
                    DataGridCellsPresenter presenter = rowContainer.FindVisualChild<DataGridCellsPresenter>();
                    ret = presenter.ItemContainerGenerator.ContainerFromIndex(columnIndex) as DataGridCell;
                }
            }

            return ret;
        }
    }
}
