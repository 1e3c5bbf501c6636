/*
 * Presents a period element as a grid row. Both value texts come from the period data's own
 * ToString. The description is the plain qualifier text, skipping the base's index-text
 * substitution. Info text is the field description for the row's current target field. Info
 * brushes are created lazily per instance and are lighter when the row is selected. Unmapped
 * elements hide the target field and cannot be edited.
 */
using System.Windows.Controls;
using System.Windows.Media;

using R75Viewer.Model;
using R75Viewer.Model.Felter;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class PeriodeView : SimpleViewRow
    {
        #region Variables

        private PeriodeData dataElement;
        
        private Brush infoColorBrush = null;
        private Brush infoColorBrushSelected = null;

        #endregion

        #region Init

        public PeriodeView(PeriodeData data, DataGrid grid)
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
                return "PE - " + base.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                return dataElement.ToString();
            }
        }

        /// <summary>
        /// Overrides the base so that the codes ZZZ and RBS do not switch the description to the
        /// index text.
        /// </summary>
        public override string DescriptionText
        {
            get
            {
                return dataElement.KvalifikatorTekst;
            }
        }

        public override string ValueText
        {
            get
            {
                return dataElement.ToString();
            }
        }

        public override string InfoText
        {
            get
            {
                // This is re-read after every Felt change, because the base setter raises
                // InfoText.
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

        public override System.Windows.Visibility TargetFeltVisibility
        {
            get
            {
                // Collapsing the target field makes IsEditable false, so Valgt reads as null for
                // these rows.
                if (dataElement.NotMapped)
                    return System.Windows.Visibility.Collapsed;

                return System.Windows.Visibility.Visible;
            }
        }

        #endregion
    }
}
