/*
 * Presents a quantity element as a grid row: a unit code followed by the measured amount, and a
 * user-editable factor that scales the amount into FinalValue. ValueText and FinalValue format to
 * four decimals and then strip trailing zeros through TrimTrailingZeros. ElementValue uses the
 * amount's default string form instead. Setting Factor stores it on the data element and raises
 * notices for both Factor and FinalValue. Unmapped elements hide the target field and so cannot be
 * edited.
 */
using System.Windows.Controls;
using System.Windows.Media;

using R75Viewer.Model;
using R75Viewer.Model.Felter;
using System.Windows;
using System.Globalization;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class KvantumView : SimpleViewRow
    {
        #region Variables

        private KvantumData dataElement;

        private Brush infoColorBrush = null;
        private Brush infoColorBrushSelected = null;

        #endregion

        #region Init

        public KvantumView(KvantumData data, DataGrid grid)
            : base(data, grid)
        {
            dataElement = data;
        }

        #endregion

        #region Properties

        public override string KvalifikatorTekst
        {
            get
            {
                return "KV - " + base.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                return dataElement.EnhedKode + " " + dataElement.Maal;
            }
        }

        /// <summary>
        /// Removes zeros from the end of a number and drops the decimal separator once no fraction
        /// remains, e.g. "1,234.5000" becomes "1,234.5". It expects a fractional part, as N4 output
        /// always has one.
        /// </summary>
        string TrimTrailingZeros(string value)
        {
            while (value[value.Length - 1] == '0')
            {
                value = value.Substring(0, value.Length - 1);

                // The separator is compared as a string because the culture defines it as a
                // string. Breaking here protects integer zeros, e.g. "100.0000" becomes "100." and
                // then "100", not "1".
                if (value[value.Length - 1].ToString() == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
                {
                    value = value.Substring(0, value.Length - 1);
                    break;
                }
            }

            return value;
        }

        public override string ValueText
        {
            get
            {
                // Example: an amount of 2.5 formats as "2.5000" and is trimmed to "2.5" after the
                // unit code.
                return dataElement.EnhedKode + " " + TrimTrailingZeros( dataElement.Maal.ToString("N4"));
            }
        }

        public override bool DisplayFactor
        {
            get
            {
                return true;
            }
        }

        public override decimal Factor
        {
            get
            {
                return dataElement.Factor;
            }
            set
            {
                dataElement.Factor = value;

                // FinalValue is derived from Factor, so both notices are needed for the bound
                // cells to refresh.
                OnPropertyChanged("Factor");
                OnPropertyChanged("FinalValue");
            }
        }

        public override string FinalValue
        {
            get
            {
                // Example: factor 3 and amount 2.5 give "7.5000", which is trimmed to "7.5".
                return dataElement.EnhedKode + " " + TrimTrailingZeros((dataElement.Factor * dataElement.Maal).ToString("N4"));
            }
        }

        public override string InfoText
        {
            get
            {
                return FeltManager.Current.GetFeltDescription(Felt);
            }
        }

        public override bool SetInfoColor
        {
            get
            {
                return true;
            }
        }

        public override Brush InfoColor
        {
            get
            {
                // The lighter grey is used while the row is selected; each brush is created once
                // per instance.
                if (IsSelected)
                {
                    if (infoColorBrushSelected == null)
                        infoColorBrushSelected = new SolidColorBrush(Color.FromArgb(255, 230, 230, 230));

                    return infoColorBrushSelected;
                }
                else
                {
                    if (infoColorBrush == null)
                        infoColorBrush = new SolidColorBrush(Color.FromArgb(255, 190, 190, 190));

                    return infoColorBrush;
                }
            }
        }
        public override Visibility TargetFeltVisibility
        {
            get
            {
                // Hiding the target field also makes the base IsEditable false, which disables
                // Valgt and factor editing for unmapped elements.
                if (dataElement.NotMapped)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        public override TextAlignment ValueAlignment
        {
            get
            {
                return TextAlignment.Right;
            }
        }

        public override Thickness ValuePadding
        {
            get
            {
                return new Thickness(10, 0, 0, 0);
            }
        }

        #endregion
    }
}
