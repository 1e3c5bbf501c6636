/*
 * Presents a marking element as a grid row. Its value and its info text are both the element's
 * text, prefixed by the code unless the code is empty or a single dash. There is no
 * TargetFeltVisibility override, so the row stays non-editable.
 */
using System.Windows.Controls;
using R75Viewer.Model;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class MarkeringView : SimpleViewRow
    {
        #region Variables

        private MarkeringData dataElement;
        
        #endregion

        #region Init

        public MarkeringView(MarkeringData data, DataGrid grid)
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
                return "MK - " + base.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                // A dash is treated the same as a missing code, e.g. code "-" with text T shows
                // just "T".
                if (string.IsNullOrEmpty(dataElement.Kode) || dataElement.Kode == "-")
                    return dataElement.Tekst;

                return dataElement.Kode + " " + dataElement.Tekst;
            }
        }

        public override string InfoText
        {
            get
            {
                if (string.IsNullOrEmpty(dataElement.Kode) || dataElement.Kode == "-")
                    return dataElement.Tekst;

                return dataElement.Kode + " " + dataElement.Tekst;
            }
        }

        #endregion
    }
}
