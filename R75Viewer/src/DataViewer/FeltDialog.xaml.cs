/*
 * Dialog that lets the user pick one field identifier, held in felt, from a vertical stack of
 * selector controls. A suggestion MappingControl for the given data element comes first when it
 * has items, followed by one ScreenControl per screen except "SYS". Every child reports to the
 * same handlers: showing one child's list hides the others, and Up/Down at a list edge moves focus
 * to the neighbouring child. Selection updates felt, and a double-click accepts and closes. When
 * the window loads, all lists are hidden, then the first child that can select the current felt is
 * scrolled into view.
 */
using System;
using System.Linq;
using System.Windows;
using R75Viewer.Model;
using R75Viewer.Model.Felter;
using R75Viewer.Model.Mappings;

namespace R75Viewer.DataViewer
{
    /// <summary>
    /// Interaction logic for FeltDialog.xaml
    /// </summary>
    public partial class FeltDialog : Window
    {
        private string felt;

        public FeltDialog(DataElement dataElement)
        {
            InitializeComponent();

            // A suggestion control is tried only for matcher elements, for elements with mappings
            // outside the "SYS" prefix, or when ValidByRule has entries. It is added only if it
            // actually built items, and because it is added first it sits at the top.
            if (dataElement.IsMatcherElement || (dataElement.MappingSet != null && dataElement.MappingSet.Mappings.Where((e=>!e.Felt.StartsWith("SYS"))).Count() > 0) || dataElement.ValidByRule.Count > 0)
            {
                MappingControl mc = new MappingControl(dataElement);
                if (mc.HasElements)
                {
                    mc.ShowItems += new EventHandler(OnShowItems);
                    mc.SelectItem += new SelectItemHandler(OnSelectItem);
                    mc.SelectAndClose += new SelectItemHandler(OnSelectAndClose);
                    mc.MoveUp += new EventHandler(OnMoveUp);
                    mc.MoveDown += new EventHandler(OnMoveDown);
                    MainPanel.Children.Add(mc);
                }
            }

            //felter fra skærmene
            foreach (Screen screen in FeltManager.Current.Screens)
            {
                if (screen.ShortName == "SYS")
                {
                    continue;
                }
                // Each screen control gets the same five handlers, so navigation and selection
                // behave identically across children.
                ScreenControl sc = new ScreenControl(screen);
                sc.ShowItems += new EventHandler(OnShowItems);
                sc.SelectItem += new SelectItemHandler(OnSelectItem);
                sc.SelectAndClose += new SelectItemHandler(OnSelectAndClose);
                sc.MoveUp += new EventHandler(OnMoveUp);
                sc.MoveDown += new EventHandler(OnMoveDown);
                MainPanel.Children.Add(sc);
            }

            // Selection and scrolling wait for Loaded because the screen-to-local conversion in
            // FeltDialog_Loaded needs the window to be shown.
            Loaded += new RoutedEventHandler(FeltDialog_Loaded);
        }

        private void OnMoveUp(object sender, EventArgs e)
        {
            // The sender is a child of MainPanel. The child above it gets focus, and nothing
            // happens for the first child.
            int i = MainPanel.Children.IndexOf((UIElement)sender);
            if (i > 0)
            {
                (MainPanel.Children[i - 1] as IFeltSelector).FocusButton();
            }
        }

        private void OnMoveDown(object sender, EventArgs e)
        {
            int i = MainPanel.Children.IndexOf((UIElement)sender);
            // Mirrors OnMoveUp: the last child has no neighbour below, so nothing happens.
            if (i + 1 < MainPanel.Children.Count)
            {
                (MainPanel.Children[i + 1] as IFeltSelector).FocusButton();
            }
        }

        private void FeltDialog_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (IFeltSelector child in MainPanel.Children)
            {
                child.HideItems();
            }
            // Only the first child whose SelectFelt returns a non-empty rectangle is used, and
            // later children are not asked.
            foreach (IFeltSelector child in MainPanel.Children)
            {
                Rect bounds = child.SelectFelt(felt);
                if (bounds != Rect.Empty)
                {
                    // The screen rectangle is converted to ScrollView coordinates. If its bottom
                    // is below ActualHeight plus VerticalOffset, the view scrolls so the bottom
                    // lands at two-thirds of the height. For example, with height 300, offset 0
                    // and bottom 450, it scrolls to 450 minus 201, which is 249.
                    bounds = new Rect(ScrollView.PointFromScreen(bounds.TopLeft), bounds.Size);
                    if (bounds.Bottom > ScrollView.ActualHeight + ScrollView.VerticalOffset)
                    {
                        ScrollView.ScrollToVerticalOffset(bounds.Bottom - (ScrollView.ActualHeight * 0.67));
                    }
                    break;
                }
            }
        }

        private void OnSelectItem(string selectedFelt)
        {
            // A null selection is ignored, so clearing a list keeps the previously chosen field.
            if (selectedFelt != null)
            {
                felt = selectedFelt;
            }
        }

        private void OnSelectAndClose(string selectedFelt)
        {
            if (selectedFelt != null)
            {
                felt = selectedFelt;
                DialogResult = true;
                Close();
            }
        }

        private void OnShowItems(object sender, EventArgs e)
        {
            // Gives accordion behaviour: the sender keeps its list open and every other child is
            // told to hide its list.
            foreach (IFeltSelector child in MainPanel.Children)
            {
                if (child != sender)
                {
                    child.HideItems();
                }
            }
        }

        public string Felt
        {
            get
            {
                return felt;
            }
            set
            {
                // Unlike FeltDialog_Loaded, the setter pushes the value to every child and ignores
                // the returned rectangles, so nothing is scrolled.
                felt = value;
                foreach (IFeltSelector child in MainPanel.Children)
                {
                    child.SelectFelt(felt);
                }
            }
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void OnOKClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
