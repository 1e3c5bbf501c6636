/*
 * Shows the data elements of one sequence element as editable rows in a WPF DataGrid, with a
 * header checkbox that selects or clears all of them. Populate filters the elements, wraps each in
 * a row view that matches its type, binds the rows, and then syncs the header checkbox. The cell
 * and TextBox handlers move the focus so that clicks and typed keys go to the right editor. Text
 * is recorded when a TextBox gets focus, so an invalid value or Escape can put it back. The
 * checkbox handlers write the selection back to the model, and the allCheckBoxEnabled flag keeps
 * syncing the header from rewriting every element.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using R75Viewer.Model;
using R75Viewer.DataViewer.ViewObjects.SimpleView;
using R75Viewer.Model.Descriptions;

namespace R75Viewer.DataViewer
{
    /// <summary>
    /// Interaction logic for ReducedSekvensViewer.xaml
    /// </summary>
    public partial class ReducedSekvensViewer : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Display index of the column whose edits BeginningEdit allows only for editable factor
        /// rows.
        /// </summary>
        private const int CheckBoxColumnIndex = 3;

        /// <summary>
        /// Set by Populate; CheckAllCheckbox and the header checkbox handlers go through its
        /// DataElementer.
        /// </summary>
        private SekvensIndholdElement element = null;
        /// <summary>
        /// One field shared by every TextBox in the grid, so it holds the text of whichever box got
        /// focus last.
        /// </summary>
        private string textBoxTextAtGotFocus = null;
        /// <summary>
        /// Cleared while CheckAllCheckbox sets the header state, so that the Checked and Unchecked
        /// handlers do not push that value to every element.
        /// </summary>
        private bool allCheckBoxEnabled = true;
        /// <summary>
        /// Captured in CheckBox_Initialized; while it is null, CheckAllCheckbox does nothing.
        /// </summary>
        private CheckBox allCheckBox = null;

        public ReducedSekvensViewer()
        {
            InitializeComponent();
        }

        public void Populate(SekvensIndholdElement sekvensElement)
        {
			element = sekvensElement;
			// An element is kept when it is not hidden and it either has a value or has visible
			// slaves; an empty element with no visible slaves is dropped.
			var viewElements = element.DataElementer
                .Where(e => !e.Hidden && (!e.IsEmpty || e.HasVisibleSlaves))
				.Select<DataElement, SimpleViewRow>(e =>
				{
					if (e is BeloebData)
						return new BeloebView((BeloebData)e, SequenceGrid);
					if (e is IdentifikationData) 
						return new IdentifikationView((IdentifikationData)e, SequenceGrid);
					if (e is KvantumData) 
						return new KvantumView((KvantumData)e, SequenceGrid);
					if (e is MarkeringData) 
						return new MarkeringView((MarkeringData)e, SequenceGrid);
					if (e is PeriodeData) 
						return new PeriodeView((PeriodeData)e, SequenceGrid);
					if (e is ProcentData) 
						return new ProcentView((ProcentData)e, SequenceGrid);
					if (e is ReferenceData) 
						return new ReferenceView((ReferenceData)e, SequenceGrid);
					// Any other DataElement subtype maps to null, and that null goes into the item
					// collection unchanged.
					return null;
				});
			SequenceGrid.ItemsSource = new ObservableCollection<SimpleViewRow>(viewElements);
            
            for (int i = 0; i < SequenceGrid.Columns.Count; i++)
            {
                DataGridColumn column = SequenceGrid.Columns[i];

                if (column.Width.IsAuto)
                {
                    // Switching to a fixed width and back to Auto makes each auto column measure
                    // its size again for the new rows.
                    column.Width = 1;
                    column.Width = DataGridLength.Auto;
                }
            }

            // The header state is recomputed after the rows are rebound, because the selection may
            // differ from the previous element.
            CheckAllCheckbox();
		}

        private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
			// Clearing SelectedIndex before selecting the clicked row leaves only that row
			// selected.
			DataGridCell cell = sender as DataGridCell;
            
            DataGridRow row = cell.Row();
            if (!row.IsEditing)
            {
                SequenceGrid.SelectedIndex = -1;

                // Navigate to the row, just like TAB does
                if (!row.IsFocused)
                    row.Focus();
                if (!row.IsSelected)
                    row.IsSelected = true;
            }

            // Soft-focus the cell but don't edit it
            if ( !cell.IsEditing && !cell.IsFocused)
			    cell.Focus();
		}

        private void DataGridCell_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // In text, template and checkbox columns, Space flips Valgt and is marked handled so
            // the grid does not also act on it. A null Valgt is left unchanged.
            DataGridCell cell = sender as DataGridCell;

            if (cell.Column is DataGridTextColumn || 
                cell.Column is DataGridTemplateColumn ||
                cell.Column is DataGridCheckBoxColumn)
            {
                if (e.Key == Key.Space)
                {
                    var row = cell.Row();
                    if (row.Item is SimpleViewRow)
                    {
                        SimpleViewRow viewRow = (SimpleViewRow)row.Item;
                        if (viewRow.Valgt != null)
                            viewRow.Valgt = !viewRow.Valgt.Value;
                    }
                    e.Handled = true;
                    return;
                }
                else if (e.Key == Key.Return && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
                {
                    // Ctrl+Return opens the field dialog only when the row shows its target field.
                    SimpleViewRow viewRow = (SimpleViewRow)cell.Row().DataContext;
                    if (viewRow.TargetFeltVisibility == System.Windows.Visibility.Visible)
                    {
                        ShowFeltDialog(viewRow);
                    }
                    return;
                }
            }

            return;
        }

        private void DataGridCell_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Typing a character in a row that is not read-only moves focus into the cell's
            // TextBox and selects its text, so the typed character replaces the old value.
            if (e.Text.Length == 0) return;
            
            // When the user hit escape, we don't want do enter the cell
            // The TextBox's PreviewKeyDown will revert the value
            if (e.Text.First() == 27) return;

            DataGridCell cell = sender as DataGridCell;
            DataGridRow row = cell.Row();
            if (row.Item is SimpleViewRow)
            {
                SimpleViewRow viewRow = (SimpleViewRow)row.Item;
                if (viewRow.ReadOnly)
                    return;
            }

            TextBox cellTextBox = cell.FindVisualChild<TextBox>();
            if (cellTextBox != null && !cellTextBox.IsFocused)
            {
                cellTextBox.Focus();
                cellTextBox.SelectAll();
            }
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            textBoxTextAtGotFocus = textBox.Text;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving an invalid value restores the text recorded at focus. A row with Certainty
            // -1 is first reverted to its original value, and then RevertIfInvalid runs.
            TextBox TB = (TextBox)sender;

            var row = TB.DataContext as SimpleViewRow;
            if (row != null && !row.IsValid)
            {
                // Restore to value at point of getting focus
                TB.Text = textBoxTextAtGotFocus;
                
                if (row.Certainty == -1)
                {
                    row.RevertToOriginal();
                }
                row.RevertIfInvalid();
            }
        }

		private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// Up and Down hand focus back to the cell so that the grid's row navigation takes
			// over. Escape also restores the recorded text and marks the key handled.
			TextBox cellTextBox = (TextBox)sender;
			DataGridCell cell = SequenceGrid.GetCurrentDataGridCell();
		
			if (e.Key == Key.Up) 
				cell.Focus();

			if (e.Key == Key.Down) 
				cell.Focus();

			if (e.Key == Key.Escape)
			{
				cellTextBox.Text = textBoxTextAtGotFocus;
				cell.Focus();
                e.Handled = true;
			} 
		}

        public void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            // The target row is the grid's selected row, not the checkbox's own data context; the
            // nullable IsChecked is copied and a change is signalled on the element.
            SimpleViewRow viewRow = SequenceGrid.SelectedValue as SimpleViewRow;
            if (viewRow != null)
            {
                viewRow.Valgt = ((CheckBox)sender).IsChecked;
                viewRow.DataElement.OnChanged("Valgt");
            }

            CheckAllCheckbox();
        }

        public void OverrideCheckBoxChanged(object sender, RoutedEventArgs e)
        {
            // Same flow as CheckBoxChanged, but for OverrideWarning.
            SimpleViewRow viewRow = SequenceGrid.SelectedValue as SimpleViewRow;
            if (viewRow != null)
            {
                viewRow.OverrideWarning = ((CheckBox)sender).IsChecked;
                viewRow.DataElement.OnChanged("OverrideWarning");
            }

            CheckAllCheckbox();
        }

        private void SequenceGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // Get Grid-Cell
            var cell = SequenceGrid.GetCell(e.Row, e.Column.DisplayIndex);
            SimpleViewRow row = (SimpleViewRow)cell.DataContext;

            // Editing the factor column is cancelled unless the row displays a factor, the factor
            // is editable, and the row is not read-only.
            if (e.Column.DisplayIndex == CheckBoxColumnIndex)
            {
                if (!row.DisplayFactor || row.ReadOnly || !row.FactorEditable)
                {
                    e.Cancel = true;
                }
            }
        }

        private void ShowFeltDialog(SimpleViewRow row)
        {
            // The dialog opens only for rows that are not read-only and do not force their field.
            // Only an OK result (true) copies the chosen field back.
            if (!row.DataElement.ForceFelt && !row.ReadOnly)
            {
                var dialog = new FeltDialog(row.DataElement);
                dialog.Felt = row.Felt;
                var result = dialog.ShowDialog();
                // A null dialog result counts as not confirmed.
                if ((result ?? false) == true)
                {
                    try
                    {
                        // An exception thrown while assigning Felt is caught and ignored.
                        row.Felt = dialog.Felt;
                    }
                    catch
                    {
                        
                    }
                }
            }
        }

        private void FeltButtonClick(object sender, RoutedEventArgs e)
        {
            var button = (Button)sender;
            // The row comes from the button's Tag, which can be null.
            var row = button.Tag as SimpleViewRow;
            ShowFeltDialog(row);
        }

        private void CheckAllCheckbox()
        {
            if (allCheckBox != null)
            {
                // Every element is checked, including hidden ones not shown in the grid. For
                // example, with three elements where the second is unselected, the loop breaks
                // there and the result is false; an empty list also gives false.
                Boolean allChecked = false;
                foreach (Model.DataElement element in this.element.DataElementer)
                {
                    if (!element.Valgt)
                    {
                        allChecked = false;
                        break;
                    }
                    allChecked = true;
                }
                // The header is set with the guard off, so that its Checked or Unchecked events do
                // not rewrite the elements.
                allCheckBoxEnabled = false;
                allCheckBox.IsChecked = allChecked;
                allCheckBoxEnabled = true;
            }
        }
        /// <summary>
        /// Selecting the header sets Valgt on every element, including hidden ones; this is skipped
        /// while CheckAllCheckbox is syncing.
        /// </summary>
        private void AllCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (allCheckBoxEnabled)
            {
                foreach (Model.DataElement element in this.element.DataElementer)
                {
                    element.Valgt = true;
                }
            }
        }

        /// <summary>
        /// Clearing the header clears Valgt on every element, unless CheckAllCheckbox is syncing.
        /// </summary>
        private void AllCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (allCheckBoxEnabled)
            {
                foreach (Model.DataElement element in this.element.DataElementer)
                {
                    element.Valgt = false;
                }
            }
        }

        /// <summary>
        /// The header checkbox registers itself here when it is created, which enables
        /// CheckAllCheckbox.
        /// </summary>
        private void CheckBox_Initialized(object sender, EventArgs e)
        {
            allCheckBox = sender as CheckBox;
        }
    }
}
