/*
 * A WPF control that shows one screen's fields as a list which opens and closes under a header
 * button. Opening the list raises ShowItems. Picking a row raises SelectItem with that field's ID,
 * and a double-click raises SelectAndClose. Up on the first row or Down on the last row raises
 * MoveUp or MoveDown so a listener can move focus to a neighbouring control. SelectFelt lets a
 * caller select a field by ID and find where its row sits on screen.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using R75Viewer.Model.Felter;

namespace R75Viewer.DataViewer
{
    /// <summary>
    /// Interaction logic for ScreenControl.xaml
    /// </summary>
    public partial class ScreenControl : UserControl, IFeltSelector
    {
        /// <summary>
        /// Raised only when the list goes from not visible to visible, never when it is hidden
        /// again.
        /// </summary>
        public event EventHandler ShowItems;
        public event SelectItemHandler SelectItem;
        public event SelectItemHandler SelectAndClose;
        public event EventHandler MoveUp;
        public event EventHandler MoveDown;

        public ScreenControl(Screen screen)
        {
            InitializeComponent();
            ShowButton.Content = screen.Name + " (" + screen.ShortName + ")";
            ItemsListView.ItemsSource = screen.Felter;
        }

        private void OnShowButtonClick(object sender, RoutedEventArgs e)
        {
            // Collapsed and Hidden both count as not visible, so either state opens the list.
            if (ItemsListView.Visibility != Visibility.Visible)
            {
                ItemsListView.Visibility = Visibility.Visible;

                if (ShowItems != null) ShowItems(this, new EventArgs());
            }
            else
            {
                ItemsListView.Visibility = Visibility.Hidden;
            }
        }

        #region IFeltSelector Members

        public void HideItems()
        {
            ItemsListView.Visibility = Visibility.Hidden;
        }

        public void FocusButton()
        {
            ShowButton.Focus();
            // Moving to index 0 raises SelectionChanged, and so SelectItem, only if the selection
            // was somewhere else before.
            ItemsListView.SelectedIndex = 0;
        }

        private void ItemsListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The list would otherwise consume the wheel. The event is marked handled and raised
            // again on the parent so an enclosing container can scroll.
            e.Handled = true;
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = MouseWheelEvent;
            eventArg.Source = sender;
            ((sender as Control).Parent as UIElement).RaiseEvent(eventArg);
        }

        #endregion

        private void OnItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (SelectAndClose != null && ItemsListView.SelectedValue != null)
            {
                Felt felt = ItemsListView.SelectedValue as Felt;
                SelectAndClose(felt.ID);
            }
        }

        #region IFeltSelector Members

        /// <summary>
        /// Rect.Empty comes back when no field has the ID or when the selected row has no generated
        /// container yet. Otherwise the result is the row's bounds moved to screen coordinates.
        /// </summary>
        public Rect SelectFelt(string feltID)
        {
            foreach (Felt felt in ItemsListView.ItemsSource)
            {
                if (felt.ID == feltID)
                {
                    ItemsListView.SelectedValue = felt;
                    ItemsListView.Visibility = Visibility.Visible;

                    int selectedIndex = ItemsListView.SelectedIndex;

                    if (selectedIndex != -1)
                    {
                        ListViewItem listItem = ItemsListView.ItemContainerGenerator.ContainerFromIndex(selectedIndex) as ListViewItem; 
                        if (listItem != null)
                        {
                            Rect bounds = VisualTreeHelper.GetDescendantBounds(listItem);

                            listItem.Focus();

                            return new Rect(listItem.PointToScreen(bounds.TopLeft), bounds.Size);
                        }
                    }

                    return Rect.Empty;
                }
            }

            return Rect.Empty;   
        }

        private void ItemsListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The event is handled only when someone subscribes. Otherwise the ListView's own
            // arrow-key handling runs.
            if (e.Key == Key.Up && ItemsListView.SelectedIndex == 0)
            {
                if (MoveUp != null)
                {
                    MoveUp(this, new EventArgs());
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Down && ItemsListView.SelectedIndex == (ItemsListView.ItemsSource as List<Felt>).Count - 1)
            {
                if (MoveDown != null)
                {
                    MoveDown(this, new EventArgs());
                    e.Handled = true;
                }
            }
        }

        #endregion

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue is null when the selection is cleared, so no ID is sent then.
            if (SelectItem != null && ItemsListView.SelectedValue != null)
            {
                Felt felt = ItemsListView.SelectedValue as Felt;
                SelectItem(felt.ID);
            }
        }
    }
}
