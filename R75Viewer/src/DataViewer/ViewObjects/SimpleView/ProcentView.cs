/*
 * Presents a percentage element as a grid row with two decimals: ElementValue is the bare number
 * and ValueText adds a percent sign. Unlike the amount and quantity rows, it has no factor, so the
 * base fixed factor of 1 applies. Info text is the target field's description. The grey info brush
 * is lighter for selected rows. Unmapped elements hide the target field and so cannot be edited.
 */
using System.Windows.Controls;
using System.Windows.Media;

using R75Viewer.Model;
using R75Viewer.Model.Felter;
using System.Windows;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class ProcentView : SimpleViewRow
    {
        #region Variables

        private ProcentData dataElement;
        
        private Brush infoColorBrush = null;
        private Brush infoColorBrushSelected = null;

        #endregion

        #region Init

        public ProcentView(ProcentData data, DataGrid grid)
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
                return "PR - " + base.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                // Example: 12.5 gives "12.50" here and "12.50%" in ValueText in an en-US culture.
                return dataElement.Procent.ToString("N2");
            }
        }

        public override string ValueText
        {
            get
            {
                return dataElement.Procent.ToString("N2") + "%";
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
                // The selected and unselected brushes are created on first use and kept for the
                // row's lifetime.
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
                // Numbers are right-aligned with 10 units of left padding, the reverse of the
                // base's left alignment with right padding.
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
