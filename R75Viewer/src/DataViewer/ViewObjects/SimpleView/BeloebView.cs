/*
 * Presents an amount element as a grid row. The amount is formatted with N0 (group separators, no
 * decimals) and may be prefixed by a currency code. A user-editable factor scales the amount into
 * FinalValue. Info brushes are created lazily per instance and are lighter for a selected row.
 * Elements marked NotMapped hide the target field, which through the base IsEditable also blocks
 * selection and factor editing.
 */
using System;
using System.Windows.Controls;

using R75Viewer.Model;
using R75Viewer.Model.Felter;
using System.Windows.Media;
using System.Windows;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class BeloebView : SimpleViewRow
    {
        #region Variables

        private BeloebData dataElement;

        private Brush infoColorBrush = null;
        private Brush infoColorBrushSelected = null;

        #endregion

        #region Init

        public BeloebView(BeloebData data, DataGrid grid)
            : base( data, grid )
        {
            dataElement = data;
        }

        #endregion

        #region Properties

        public override string KvalifikatorTekst
        {
            get
            {
                // Builds the code/text label straight from the element and prefixes it with BE to
                // mark the element kind.
                return "BE - " + dataElement.KvalifikatorKode + "/" + dataElement.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                // The currency code is prepended only when present, e.g. "DKK 1,234" versus
                // "1,234" in an en-US culture.
                if (!String.IsNullOrEmpty(dataElement.ValutaKode))
                    return dataElement.ValutaKode + " " + dataElement.Beloeb.ToString("N0");

                return dataElement.Beloeb.ToString( "N0" );
            }
        }

        public override string ValueText
        {
            get
            {
                return dataElement.Beloeb.ToString("N0");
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

                // FinalValue depends on Factor, so it is raised as well; otherwise the result
                // column would keep showing the old product.
                OnPropertyChanged("Factor");
                OnPropertyChanged("FinalValue");
            }
        }

        public override string FinalValue
        {
            get
            {
                // Example: factor 2 and amount 1234 give 2468, shown as "2,468" in an en-US
                // culture.
                return (dataElement.Factor * dataElement.Beloeb).ToString("N0");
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
                // Selected rows get the lighter grey (230) and unselected rows the darker grey
                // (190); each brush is built on first use and then reused.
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
                // Left padding pairs with the right alignment; the base uses left alignment with
                // right padding instead.
                return new Thickness(10, 0, 0, 0);
            }
        }

        #endregion
    }
}
