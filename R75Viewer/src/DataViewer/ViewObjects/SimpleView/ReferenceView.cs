/*
 * Presents a reference element as a grid row. Its value and its info text are both the element's
 * text, and the label is prefixed with RF. Without a TargetFeltVisibility override, the row is
 * never editable.
 */
using System.Windows.Controls;

using R75Viewer.Model;
using R75Viewer.Model.Felter;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class ReferenceView : SimpleViewRow
    {
        #region Variables

        private ReferenceData dataElement;

        #endregion

        #region Init

        public ReferenceView(ReferenceData data, DataGrid grid)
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
                return "RF - " + base.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                return dataElement.Tekst;
            }
        }

        public override string InfoText
        {
            get
            {
                return dataElement.Tekst;
            }
        }

        #endregion
    }
}
