/*
 * Selector control that offers suggested field identifiers for one DataElement as MappingItem
 * rows. The constructor picks one source: for matcher elements, ValidByRule. Otherwise it uses
 * MappingSet mappings outside the "SYS" prefix that either have no rules or are listed in
 * ValidByRule, and with no MappingSet it falls back to ValidByRule. Duplicates are dropped through
 * mappedIDs. The five events are backed by private delegates and are raised when the list is
 * shown, when the selection changes, on double-click, and on Up/Down at the list edges. SelectFelt
 * lets the host select an identifier and get back its on-screen rectangle for scrolling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using R75Viewer.DataViewer.ViewObjects;
using R75Viewer.Model;
using R75Viewer.Model.Mappings;

namespace R75Viewer.DataViewer
{
    /// <summary>
    ///     Interaction logic for MappingControl.xaml
    /// </summary>
    public partial class MappingControl : IFeltSelector
    {
        /// <summary>
        /// Backing delegates for the custom event accessors. Each is null while nothing subscribes,
        /// which is why every raise checks it first.
        /// </summary>
        private EventHandler ShowItemsHandler;
        // ReSharper disable InconsistentNaming
        private SelectItemHandler SelectItemHandler;
        private SelectItemHandler SelectAndCloseHandler;
        // ReSharper restore InconsistentNaming
        private EventHandler MoveUpHandler;
        private EventHandler MoveDownHandler;

        public event EventHandler ShowItems
        {
            add { ShowItemsHandler += value; }
            remove { ShowItemsHandler -= value; }
        }

        public event SelectItemHandler SelectItem
        {
            add { SelectItemHandler += value; }
            remove { SelectItemHandler -= value; }
        }

        public event SelectItemHandler SelectAndClose
        {
            add { SelectAndCloseHandler += value; }
            remove { SelectAndCloseHandler -= value; }
        }

        public event EventHandler MoveUp
        {
            add { MoveUpHandler += value; }
            remove { MoveUpHandler -= value; }
        }

        public event EventHandler MoveDown
        {
            add { MoveDownHandler += value; }
            remove { MoveDownHandler -= value; }
        }

        /// <summary>
        /// Becomes true only when at least one item is added. FeltDialog discards the control when
        /// this stays false.
        /// </summary>
        public bool HasElements { get; private set; }

        /// <summary>
        /// Identifiers already added, so each field appears once even if it is listed repeatedly.
        /// </summary>
        private HashSet<string> mappedIDs = new HashSet<string>();

        public MappingControl(DataElement element)
        {
            InitializeComponent();

            ShowButton.Content = "Forslag";

            // The matcher branch takes precedence even when a MappingSet also exists.
            if (element.IsMatcherElement)
            {
                var items = new List<MappingItem>();
                foreach (var felt in element.ValidByRule)
                {
                    if (mappedIDs.Contains(felt))
                    {
                        continue;
                    }
                    mappedIDs.Add(felt);
                    items.Add(new MappingItem(felt));
                    HasElements = true;
                }
                ItemsListView.ItemsSource = items;
            }
            else if (element?.MappingSet != null)
            {
                var items = new List<MappingItem>();
                foreach (var mapping in element.MappingSet.Mappings.Where((e => !e.Felt.StartsWith("SYS"))))
                {
                    // A mapping with rules is kept only if its field passed a rule, and a
                    // rule-less mapping is always kept. For example, A with no rules, B with rules
                    // but missing from ValidByRule, and A again produce a single row, A.
                    if(mapping.Rules.Any() && !element.ValidByRule.Contains(mapping.Felt))
                    {
                        continue;
                    }

                    if (mappedIDs.Contains(mapping.Felt))
                    {
                        continue;
                    }

                    mappedIDs.Add(mapping.Felt);
                    items.Add(new MappingItem(mapping));
                    HasElements = true;
                }
                ItemsListView.ItemsSource = items;
            }
            else if (element.ValidByRule.Count > 0)
            {
                var items = new List<MappingItem>();
                foreach (var felt in element.ValidByRule)
                {
                    if (mappedIDs.Contains(felt))
                    {
                        continue;
                    }
                    mappedIDs.Add(felt);
                    items.Add(new MappingItem(felt));
                    HasElements = true;
                }
                ItemsListView.ItemsSource = items;
            }
        }

        private void OnShowButtonClick(object sender, RoutedEventArgs e)
        {
            // ShowItems fires only on the hidden-to-visible transition, so clicking again while
            // the list is open does nothing.
            if (ItemsListView.Visibility != Visibility.Visible)
            {
                ItemsListView.Visibility = Visibility.Visible;
                if (ShowItemsHandler != null)
                {
                    ShowItemsHandler(this, new EventArgs());
                }
            }
        }

        public void HideItems()
        {
        }

        public void FocusButton()
        {
            ShowButton.Focus();
        }

        private void ItemsListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // The ListView's own handling of the wheel is suppressed, and a copy of the event is
            // raised on the parent. That way scrolling over the list moves the outer scroll view
            // instead.
            e.Handled = true;

            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = MouseWheelEvent,
                Source = sender
            };
            var parent = ((Control)sender).Parent as UIElement;
            parent.RaiseEvent(eventArg);
        }

        private void OnItemDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Requires both a subscriber and a selected row, and the row's Felt is what gets
            // passed on.
            if (SelectAndCloseHandler != null && ItemsListView.SelectedValue != null)
            {
                var item = ItemsListView.SelectedValue as MappingItem;
                SelectAndCloseHandler(item.Felt);
            }
        }

        private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (SelectItemHandler != null)
            {
                // A change to no selection raises nothing, so listeners only ever receive an
                // actual field.
                if (ItemsListView.SelectedValue != null)
                {
                    var item = ItemsListView.SelectedValue as MappingItem;
                    SelectItemHandler(item.Felt);
                }
            }
        }

        public Rect SelectFelt(string feltID)
        {
            Rect itemPos = Rect.Empty;
            // Linear search for the first item whose Felt equals feltID, which is then selected
            // and made visible. If the row's container has not been generated yet, the method
            // returns Rect.Empty and the host does not scroll. The top-left corner is converted to
            // screen coordinates, while the size is kept in the item's own units.
            foreach (MappingItem item in ItemsListView.ItemsSource)
            {
                if (item.Felt == feltID)
                {
                    ItemsListView.SelectedValue = item;
                    ItemsListView.Visibility = Visibility.Visible;

                    int index = ItemsListView.SelectedIndex;
                    ListViewItem selectedItem = index != -1 ? (ListViewItem)ItemsListView.ItemContainerGenerator.ContainerFromIndex(index) : null;
                    if (selectedItem != null)
                    {
                        Rect bounds = VisualTreeHelper.GetDescendantBounds(selectedItem);
                        selectedItem.Focus();
                        itemPos = new Rect(selectedItem.PointToScreen(bounds.TopLeft), bounds.Size);
                    }
                    else
                    {
                        itemPos = Rect.Empty;
                    }
                    break;
                }
            }
            return itemPos;
        }

        private void ItemsListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Up on the first row or Down on the last row hands focus to the neighbouring
            // selector. The key is marked handled only when a subscriber exists; otherwise the
            // ListView handles it normally. The Down check relies on ItemsSource being a
            // List<MappingItem>.
            if (e.Key == Key.Up && ItemsListView.SelectedIndex == 0)
            {
                if (MoveUpHandler != null)
                {
                    MoveUpHandler(this, new EventArgs());
                    e.Handled = true;
                }
            }
            else if (e.Key == Key.Down && ItemsListView.SelectedIndex == ((List<MappingItem>)ItemsListView.ItemsSource).Count - 1)
            {
                if (MoveDownHandler != null)
                {
                    MoveDownHandler(this, new EventArgs());
                    e.Handled = true;
                }
            }
        }
    }
}
