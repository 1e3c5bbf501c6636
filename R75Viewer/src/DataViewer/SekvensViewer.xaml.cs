namespace R75Viewer.DataViewer
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using R75Viewer.DataViewer.ViewObjects.SimpleView;
    using R75Viewer.Model;

    /// <summary>
    /// Interaction logic for SekvensViewer.xaml
    /// </summary>
    public partial class SekvensViewer : UserControl
    {
        /// <summary>
        /// ColumnIndex of the Valgt checkbox column
        /// </summary>
        private const int CheckBoxColumnIndex = 3;

        /// <summary>
        /// Reference to the sekvens to be viewed
        /// </summary>
        private SekvensIndholdElement element;

        /// <summary>
        /// Current state of the TextBox. This is used to restore the TextBox Text, when the user presses Escape.
        /// </summary>
        private string textBoxTextAtGotFocus;

        /// <summary>
        /// Used for populating the Valgt-all CheckBox in the header of the Valgt column
        /// </summary>
        private CheckBox allCheckBox;

        /// <summary>
        /// Flag used for preventing Checked changed event processing during populating of the allCheckBox.
        /// </summary>
        private bool allCheckBoxEnabled = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="SekvensViewer"/> class
        /// </summary>
        public SekvensViewer() : base()
        {
            this.InitializeComponent();
        }

        #region public methods

        /// <summary>
        /// Populates this SekvensViewer with all elements of the sekvens
        /// </summary>
        /// <param name="sekvensElement">Sekvens to populate the SekvensViewer with</param>
        public void Populate(SekvensIndholdElement sekvensElement)
        {
            this.element = sekvensElement;

            // Create SequenceItem views of all DataElements
            var rows = this.element.DataElementer.Select<DataElement, SimpleViewRow>(e =>
            {
                // The checks run in a fixed order and the first match wins, so a subtype listed
                // after its base type would never get its own view.
                if (e as BeloebData != null)
                {
                    return new BeloebView((BeloebData)e, this.SequenceGrid);
                }
                if (e as IdentifikationData != null)
                {
                    return new IdentifikationView((IdentifikationData)e, this.SequenceGrid);
                }
                if (e as KvantumData != null)
                {
                    return new KvantumView((KvantumData)e, this.SequenceGrid);
                }
                if (e as MarkeringData != null)
                {
                    return new MarkeringView((MarkeringData)e, this.SequenceGrid);
                }
                if (e as PeriodeData != null)
                {
                    return new PeriodeView((PeriodeData)e, this.SequenceGrid);
                }
                if (e as ProcentData != null)
                {
                    return new ProcentView((ProcentData)e, this.SequenceGrid);
                }
                if (e as ReferenceData != null)
                {
                    return new ReferenceView((ReferenceData)e, this.SequenceGrid);
                }
                else
                {
                    // Any element type not listed above yields a null row, which still lands in
                    // the grid's item collection.
                    return null;
                }
            });

            // Populate the SequenceGrid
            this.SequenceGrid.ItemsSource = new ObservableCollection<SimpleViewRow>(rows);

            // Sizing columns to fit content
            for (int i = 0; i < 3; i++)
            {
                var c = this.SequenceGrid.Columns[i];
                // Setting a width of 1 before Auto forces the DataGrid to re-measure; assigning
                // Auto while the column is already Auto does not shrink it to the new content.
                c.Width = new DataGridLength(1);
                c.Width = DataGridLength.Auto;
            }

            // Populate all checkbox
            this.CheckAllCheckbox();
        }

        #endregion public methods

        #region Event handling methods

        /// <summary>
        /// occurs before the left mouse button is released in a DataGridCell, set the IsSelected-state of the row of this cell to true
        /// </summary>
        /// <param name="sender">the DataGridCell</param>
        /// <param name="e">Event args</param>
        private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var cell = sender as DataGridCell;
            var row = DataGridCellExtensions.Row(cell);

            // A row in edit mode keeps its focus and selection, so an ongoing edit is not
            // committed or broken off by the click.
            if (!row.IsEditing)
            {
                // Clearing the selection first means exactly one row ends up selected, even if
                // several were selected before the click.
                this.SequenceGrid.SelectedIndex = -1;

                if (!row.IsFocused)
                {
                    row.Focus();
                }

                if (!row.IsSelected)
                {
                    row.IsSelected = true;
                }
            }

            if (!cell.IsEditing && !cell.IsFocused)
            {
                cell.Focus();
            }
        }

        /// <summary>
        /// occurs before a key is released in a DataGridCell, toggle the checkbox when pressing space
        /// </summary>
        /// <param name="sender">the DataGridCell</param>
        /// <param name="e">Event args</param>
        private void DataGridCell_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var cell = sender as DataGridCell;

            // Only the text, template and checkbox columns react to Space and Ctrl+Return here.
            if (cell.Column is DataGridTextColumn || cell.Column is DataGridTemplateColumn || cell.Column is DataGridCheckBoxColumn)
            {
                if (e.Key == Key.Space)
                {
                    var row = DataGridCellExtensions.Row(cell);
                    // A row whose Valgt is null has no checkbox to toggle, but Space is still
                    // marked handled so the grid does not act on it.
                    if (row.Item is SimpleViewRow)
                    {
                        var simpleViewRow = (SimpleViewRow)row.Item;
                        // Toggle value of checkbox, if it doesn't return null
                        if (simpleViewRow.Valgt != null)
                            simpleViewRow.Valgt = !simpleViewRow.Valgt.Value;
                    }

                    // Marking Space as handled stops the key from reaching the cell's own
                    // checkbox, which would toggle the value a second time.
                    e.Handled = true;
                }

                if (e.Key == Key.Return && e.KeyboardDevice.Modifiers == System.Windows.Input.ModifierKeys.Control)
                {
                    // This casts directly, so a row whose DataContext is not a SimpleViewRow
                    // throws here.
                    var row = (SimpleViewRow)DataGridCellExtensions.Row(cell).DataContext;

                    if (row.TargetFeltVisibility == Visibility.Visible)
                    {
                        this.ShowFeltDialog(row);
                    }
                }
            }
        }

        /// <summary>
        /// occurs when text is entered in a DataGridCell, set focus to the child textbox of this cell if it has any
        /// </summary>
        /// <param name="sender">the DataGridCell</param>
        /// <param name="e">Event args</param>
        private void DataGridCell_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Empty text input carries no character, so no edit is started.
            bool startEdit = e.Text.Length != 0;
            if (!startEdit)
            {
                return;
            }

            // Escape comes in as text input with character 27; it must not move focus into the
            // TextBox, because Escape is used to restore the old text.
            if (e.Text[0] == (char)27 /* Esc */ )
            {
                return;
            }

            var cell = sender as DataGridCell;

            var v = cell.FindVisualChild<TextBox>();
            if (v != null && !v.IsFocused)
            {
                // Selecting all the text lets the typed character replace the existing value
                // instead of being appended to it.
                v.Focus();
                v.SelectAll();
            }
        }

        /// <summary>
        /// cancel editing of Valgt column of rows that do not display a factor or are read only
        /// </summary>
        /// <param name="sender">the DataGrid</param>
        /// <param name="e">Event args</param>
        private void SequenceGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // The cell is looked up by display index, so reordering the columns changes which cell
            // this finds.
            var cell = DataGridExtensions.GetCell(this.SequenceGrid, e.Row, e.Column.DisplayIndex);
            var row = (SimpleViewRow)cell.DataContext;

            // CheckBoxColumnIndex is compared with the display index; it must match the Valgt
            // column's position in the XAML.
            if (e.Column.DisplayIndex == CheckBoxColumnIndex /* Valgt column */ )
            {
                if (!row.DisplayFactor || row.ReadOnly)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// when getting focus, store the current text
        /// </summary>
        /// <param name="sender">the TextBox</param>
        /// <param name="e">Event args</param>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var view = (TextBox)sender;
            // Saved on every focus gain, so Escape goes back to the text as it was when this
            // TextBox was last entered, not to the value when the grid was populated.
            this.textBoxTextAtGotFocus = view.Text;
        }

        /// <summary>
        /// When having focus in a textbox, down and up-arrow key move the focus to the current cell,
        /// Pressing Escape, restores the original value.
        /// </summary>
        /// <param name="sender">the TextBox</param>
        /// <param name="e">Event args</param>
        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var view = (TextBox)sender;
            // The current cell may be null if the grid has no current cell, and Focus below would
            // then throw.
            var cell = SequenceGrid.GetCurrentDataGridCell();

            if (e.Key == Key.Up)
            {
                cell.Focus();
            }

            if (e.Key == Key.Down)
            {
                cell.Focus();
            }

            if (e.Key == Key.Escape)
            {
                view.Text = this.textBoxTextAtGotFocus;
                cell.Focus();
                // Marking Escape as handled stops the grid from also cancelling the edit.
                e.Handled = true;
            }
        }

        /// <summary>
        /// CheckBox for the Valgt column was (un)checked.
        /// </summary>
        /// <param name="sender">the CheckBox</param>
        /// <param name="e">Event args</param>
        public void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            // The row is taken from the grid selection rather than from the sender, so this
            // depends on the mouse and key handlers having already selected the row that holds the
            // clicked checkbox.
            var row = this.SequenceGrid.SelectedValue as SimpleViewRow;
            if (row != null)
            {
                row.Valgt = ((CheckBox)sender).IsChecked;
                // Raised explicitly so listeners on the data element see the change.
                row.DataElement.OnChanged("Valgt");
            }

            // Refreshing the header lets it follow individual selections as they change.
            this.CheckAllCheckbox();
        }

        /// <summary>
        /// CheckBox for the Override column was (un)checked.
        /// </summary>
        /// <param name="sender">the CheckBox</param>
        /// <param name="e">Event args</param>
        public void OverrideCheckBoxChanged(object sender, RoutedEventArgs e)
        {
            var row = this.SequenceGrid.SelectedValue as SimpleViewRow;
            if (row != null)
            {
                row.OverrideWarning = ((CheckBox)sender).IsChecked;
                row.DataElement.OnChanged("OverrideWarning");
            }

            this.CheckAllCheckbox();
        }

        /// <summary>
        /// Prepare and show felt dialog for current selected row.
        /// </summary>
        /// <param name="row">selected row</param>
        private void ShowFeltDialog(SimpleViewRow row)
        {
            // A forced or read-only field cannot be redirected, so no dialog is shown for such a
            // row.
            if (!row.DataElement.ForceFelt && !row.ReadOnly)
            {
                var dialog = new FeltDialog(row.DataElement);
                dialog.Felt = row.Felt;
                var result = dialog.ShowDialog();
                if (result.GetValueOrDefault())
                {
                    try
                    {
                        row.Felt = dialog.Felt;
                    }
                    catch
                    {
                        // Ignore. Dialog can be cancelled from within
                        // by blanking out overstyret felt, this results in a throw.
                        // We do not have change event.
                    }
                }
            }
        }

        /// <summary>
        /// FeltButton was clicked.
        /// </summary>
        /// <param name="sender">the FeltButton</param>
        /// <param name="e">Event args</param>
        private void FeltButtonClick(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            var row = button.Tag as SimpleViewRow;
            this.ShowFeltDialog(row);
        }

        #endregion Event handling methods

        #region Valg alle håndtering

        /// <summary>
        /// Checks or unchecks the "Valgt" header checkbox depending on whether all elements are selected.
        /// </summary>
        private void CheckAllCheckbox()
        {
            // The header checkbox exists only after its Initialized event, so calls before then do
            // nothing.
            if (allCheckBox != null)
            {
                // Starts as false so that a sequence with no elements leaves the header unchecked.
                bool allSelected = false;
                foreach (var element in this.element.DataElementer)
                {
                    if (!element.Valgt)
                    {
                        allSelected = false;
                        break;
                    }
                    else
                    {
                        allSelected = true;
                    }
                }

                // Setting IsChecked fires Checked or Unchecked; the flag stops those handlers from
                // overwriting every element's Valgt with the computed state.
                this.allCheckBoxEnabled = false;
                this.allCheckBox.IsChecked = allSelected;
                this.allCheckBoxEnabled = true;
            }
        }

        private void AllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (this.allCheckBoxEnabled)
            {
                foreach (var dataElement in this.element.DataElementer)
                {
                    dataElement.Valgt = true;
                }
            }
        }

        private void AllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.allCheckBoxEnabled)
            {
                foreach (var dataElement in this.element.DataElementer)
                {
                    dataElement.Valgt = false;
                }
            }
        }

        private void CheckBox_Initialized(object sender, EventArgs e)
        {
            this.allCheckBox = sender as CheckBox;
        }
        #endregion
    }
}
