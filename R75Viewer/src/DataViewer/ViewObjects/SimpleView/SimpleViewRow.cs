/*
 * Base view model for one row of the simple data grid. It wraps a DataElement and exposes bindable
 * text, colour, selection and target-field properties that subclasses override for each element
 * kind. It relays the element's Changed event as a fixed batch of PropertyChanged notices and
 * raises notices itself when its setters change the element. The Felt setter checks the name
 * against FeltManager, throws on unknown names, and ties Valgt to whether a field is set.
 * Editability derives entirely from TargetFeltVisibility, which the base keeps Collapsed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

using R75Viewer.Model;
using R75Viewer.Model.Felter;
using System.Windows;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class SimpleViewRow : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Variables

        private bool isValid = true;
        private DataElement dataElement;
        private DataGrid dataGrid;
        private Brush infoColorBrush = null;
        /// <summary>
        /// Static, so all rows share the two alternating background brushes.
        /// </summary>
        private static Brush backBrushEven = null;
        private static Brush backBrushOdd = null;
        Constants _constants = new Constants();

        private bool isSelected = false;

        #endregion

        #region Init

        public SimpleViewRow(DataElement data, DataGrid grid)
        {
            dataElement = data;
            dataGrid = grid;

            // Elements without an index code leave the grid's enabled state untouched.
            if(dataElement.IndeksKode != null )
            {
                // Disables the whole grid, not just this row, when the index is in one of the
                // three securities index sets and the current user works under licensing without
                // the securities licence. Because every indexed row sets the state, the row
                // constructed last decides it.
                if( (_constants.AktieIndekser.Contains(dataElement.IndeksKode) || _constants.InvesteringsforeningIndekser.Contains(dataElement.IndeksKode) || _constants.ObligationIndekser.Contains( dataElement.IndeksKode) ) && Model.UserSettings.Users.CurrentUser.UseLicense && !Model.UserSettings.Users.CurrentUser.HasLicenseToVaerdiPapir )
                {
                    dataGrid.IsEnabled = false;
                }
                else
                {
                    dataGrid.IsEnabled = true;
                }
            }

            // Any change on the element is relayed through DataElementChanged.
            dataElement.Changed += new ChangedHandler(DataElementChanged);
        }

        #endregion

        #region Private
        /// <summary>
        /// Ignores which property changed and raises every notice derived from the element's field,
        /// flags and factor, so all dependent cells re-read.
        /// </summary>
        private void DataElementChanged(object sender, string property)
        {
            OnPropertyChanged("Felt");
            OnPropertyChanged("SpecListe");
            OnPropertyChanged("Spec");
            OnPropertyChanged("InfoText");
            OnPropertyChanged("Certainty");
            OnPropertyChanged("Valgt");
            OnPropertyChanged("IsOverrideWarningEnabled");
            OnPropertyChanged("OverrideWarning");
            OnPropertyChanged("Factor");
            OnPropertyChanged("FinalValue");
        }

        #endregion
        protected void OnPropertyChanged(string name)
        {
            // Copying the handler to a local means an unsubscribe between the check and the call
            // cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        #region Properties

        public virtual string IndeksTekst
        {
            get
            {
                return dataElement.IndeksKode + ": " + dataElement.IndeksTekst;
            }
        }

        public virtual string KvalifikatorTekst
        {
            get
            {
                return dataElement.KvalifikatorKode + "/" + dataElement.KvalifikatorTekst;
            }
        }

        public virtual string ElementValue
        {
            get
            {
                return "";
            }
        }

        public virtual string DescriptionText
        {
            get
            {
                // For qualifier codes ZZZ and RBS the index text is shown instead of the qualifier
                // text.
                if (dataElement.KvalifikatorKode == "ZZZ" || dataElement.KvalifikatorKode == "RBS")
                    return dataElement.IndeksTekst;

                return dataElement.KvalifikatorTekst;
            }
        }

        public virtual string ValueText
        {
            get
            {
                return "";
            }
        }

        public virtual string InfoText
        {
            get
            {
                return "";
            }
        }

        public virtual bool SetInfoColor
        {
            get
            {
                return false;
            }
        }

        public virtual Brush InfoColor
        {
            get
            {
                if ( infoColorBrush == null )
                    infoColorBrush = new SolidColorBrush(Colors.Black);

                return infoColorBrush;
            }
        }

        public virtual Brush BackColor
        {
            get
            {
                if( backBrushEven == null )
                    backBrushEven = new SolidColorBrush(Color.FromArgb(255, 250, 243, 232));

                if (backBrushOdd == null)
                    backBrushOdd = new SolidColorBrush(Color.FromArgb(255, 230, 223, 212));

                // Rows alternate by StrukturIndeks parity, e.g. 4 gets the even brush and 5 the
                // odd one. A negative odd index gives remainder -1, so it also gets the odd brush.
                if ((dataElement.StrukturIndeks % 2) == 0)
                    return backBrushEven;
                else
                    return backBrushOdd;
            }
        }

        public virtual bool? Valgt
        {
            get
            {
                // Non-editable rows report null rather than the stored flag.
                if (IsEditable)
                    return dataElement.Valgt;

                return null;
            }
            set
            { 
                // A null assignment is ignored, so the stored flag is never cleared through null.
                if (value != null)
                {
                    dataElement.Valgt = (bool)value;
                    OnPropertyChanged("Valgt");
                }
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                // An unchanged value raises nothing. InfoColor is raised too, because subclasses
                // choose their brush by selection.
                if (isSelected != value)
                {
                    isSelected = value;
                    OnPropertyChanged("IsSelected");
                    OnPropertyChanged("InfoColor");
                }
            }
        }

        public DataElement DataElement
        {
            get
            {
                return dataElement;
            }
        }

        #region Certainty 2 Logic

        /// <summary>
        /// Disabled at raw certainty 2, where OverrideWarning is forced to true.
        /// </summary>
        public virtual bool IsOverrideWarningEnabled
        {
            get
            {
                if (dataElement.RawCertainty == 2)
                    return false;

                return true;
            }
        }

        public virtual bool? OverrideWarning
        {
            get
            {
                // The order matters. An unselected element with no field and raw certainty 0
                // yields null first, then a non-editable row yields null. Raw certainty 2 forces
                // true, and only otherwise is the stored flag shown.
                if (dataElement.Valgt == false && dataElement.Felt == "" && dataElement.RawCertainty == 0)
                    return null;
                else if (!IsEditable)
                    return null;
                else if (dataElement.RawCertainty == 2)
                    return true;
                else
                    return dataElement.OverrideWarning;
            }
            set
            {
                if (value != null)
                {
                    dataElement.OverrideWarning = (bool)value;
                    OnPropertyChanged("IsOverrideWarningEnabled");
                    OnPropertyChanged("OverrideWarning");
                    OnPropertyChanged("Certainty");
                }
            }
        }

        #endregion

        /// <summary>
        /// Re-raises the field-related notices without changing any data, so bound editors re-read
        /// the element's current values. Valgt, Factor and FinalValue are not included.
        /// </summary>
        public void RevertIfInvalid()
        {
            OnPropertyChanged("Felt");
            OnPropertyChanged("SpecListe");
            OnPropertyChanged("Spec");
            OnPropertyChanged("InfoText");
            OnPropertyChanged("Certainty");
          
            OnPropertyChanged("IsOverrideWarningEnabled");
            OnPropertyChanged("OverrideWarning");
        }

        public string Felt
        {
            get
            {
                return dataElement.Felt;
            }
            set
            {
                // If FeltManager returns null from CaseFelt, the typed text is kept unchanged.
                string targetVal = FeltManager.Current.CaseFelt(value);

                if (targetVal == null)
                    targetVal = value;

                // A blank value clears the field without a lookup. An unknown non-blank name
                // clears Valgt, marks the row invalid and throws before the element's field is
                // touched, so the previous field stays.
                if (!string.IsNullOrWhiteSpace(targetVal) && !FeltManager.Current.FeltExists(targetVal))
                {
                    Valgt = false;
                    isValid = false;
                    throw new Exception("Feltet '" + targetVal + "' Findes ikke");
                }

                isValid = true;
                dataElement.Felt = targetVal;

                OnPropertyChanged("Felt");
                OnPropertyChanged("SpecListe");
                OnPropertyChanged("Spec");
                OnPropertyChanged("InfoText");
                OnPropertyChanged("Certainty");

                OnPropertyChanged("IsOverrideWarningEnabled");
                OnPropertyChanged("OverrideWarning");

                // Set last, after the notices: a non-blank field selects the element and a blank
                // one deselects it.
                Valgt = !string.IsNullOrWhiteSpace(targetVal);
            }
        }

        public void RevertToOriginal()
        {
            // Copies FeltOrig back onto the element; this method raises no notices of its own.
            dataElement.Felt = dataElement.FeltOrig;
        }

        public bool ForceFelt
        {
            get
            {
                return dataElement.ForceFelt;
            }
        }
        public bool IsValid
        {
            get
            {
                // A blank field counts as invalid when the element had an original field, e.g.
                // after a prefilled field is cleared. Otherwise the flag set by the last Felt
                // assignment decides.
                if (string.IsNullOrWhiteSpace(Felt) && !string.IsNullOrEmpty(dataElement.FeltOrig))
                    return false;

                return isValid;
            }
        }

        public string Spec
        {
            get
            {
                return dataElement.Spec;
            }
            set
            {
                dataElement.Spec = value;
                OnPropertyChanged("Spec");
            }
        }

        public virtual bool DisplayFactor
        {
            get
            {
                return false;
            }
        }

        public virtual bool FactorEditable
        {
            get
            {
                // The factor is editable only on kinds that display it, for elements that are not
                // slaves, and on editable rows.
                return DisplayFactor && !ReadOnly && IsEditable;
            }
        }

        public virtual bool ReadOnly
        {
            get
            {
                return dataElement.IsSlave;
            }
        }

        /// <summary>
        /// Base rows have a fixed factor of 1, and assignments are ignored.
        /// </summary>
        public virtual decimal Factor
        {
            get
            {
                return 1.0m;
            }
            set
            {
            }
        }

        public virtual string FinalValue
        {
            get
            {
                return "";
            }
        }

        public bool DontMap
        {
            get
            {
                return dataElement.DontMap;
            }
        }

        #region WPF Stuff

        public bool IsEditable
        {
            get
            {
                // Editability follows target field visibility, so a subclass that keeps the base
                // Collapsed value is never editable.
                if (TargetFeltVisibility == Visibility.Visible)
                    return true;

                return false;
            }
        }

        public int Certainty
        {
            get
            {
                // A global switch shows the raw certainty instead of the element's Certainty
                // value.
                if (BaseIndholdView.ShowAllFlags)
                    return dataElement.RawCertainty;

                return dataElement.Certainty;
            }
        }

        public virtual Visibility TargetFeltVisibility
        {
            get
            {
                return Visibility.Collapsed;
            }
        }
        
        public virtual TextAlignment ValueAlignment
        {
            get
            {
                return TextAlignment.Left;
            }
        }

        public virtual Thickness ValuePadding
        {
            get
            {
                return new Thickness(0, 0, 10, 0);
            }
        }

        #endregion
        #endregion
    }
}
