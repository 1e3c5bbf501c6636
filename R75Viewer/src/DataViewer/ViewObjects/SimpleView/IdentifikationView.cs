/*
 * Presents an identification element as a grid row, with the rendering chosen by the element's
 * Mode. Two switches map the identification type name to a short prefix for the value text and a
 * longer label for the description, and any unknown type maps to an empty string. Persondata mode
 * shows the name and estate name on separate lines. IdentitetsOplysninger mode shows the bare
 * identifier and appends the label to the description. Any other mode stacks the names above the
 * prefixed identifier. The row does not override TargetFeltVisibility, so the base keeps it
 * non-editable.
 */
using System.Windows.Controls;
using System.Windows.Media;

using R75Viewer.Model;
using R75Viewer.Model.Felter;

namespace R75Viewer.DataViewer.ViewObjects.SimpleView
{
    public class IdentifikationView : SimpleViewRow
    {
        #region Variables

        private IdentifikationData dataElement;

        private Brush infoColorBrush = null;
        private Brush infoColorBrushSelected = null;

        #endregion

        #region Init

        public IdentifikationView(IdentifikationData data, DataGrid grid)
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
                return "ID - " + base.KvalifikatorTekst;
            }
        }


        /// <summary>
        /// Prefix placed before the identifier in the fallback mode of ElementValue; for example, a
        /// CVR type with identifier 1 yields "CVR: 1".
        /// </summary>
        string KortType
        {
            get
            {
                switch (dataElement.IdentifikationsType)
                {
                    case "CVRnumberIdentifier":
                        return "CVR: ";

                    case "VirksomhedSENummerIdentifikator":
                        return "SE: ";

                    case "AuthorityCode":
                        return "Myndighed: ";

                    case "PersonCivilRegistrationIdentifier":
                        return "CPR: ";

                    case "SkattecenterKodeIdentifikator":
                        return "Skattecenter: ";
                }

                return "";
            }
        }

        /// <summary>
        /// Label appended to the description in IdentitetsOplysninger mode, keyed by the same type
        /// names as KortType.
        /// </summary>
        string KortTypeB
        {
            get
            {
                switch (dataElement.IdentifikationsType)
                {
                    case "CVRnumberIdentifier":
                        return "CVR nr.";

                    case "VirksomhedSENummerIdentifikator":
                        return "SE nr.";

                    case "AuthorityCode":
                        return "Myndighed";

                    case "PersonCivilRegistrationIdentifier":
                        return "CPR";

                    case "SkattecenterKodeIdentifikator":
                        return "Skattecenter";
                }

                return "";
            }
        }

        public override string DescriptionText
        {
            get
            {
                // Only this mode adds the type label; every other mode shows the qualifier text
                // alone.
                if (dataElement.Mode == IdentifikationMode.IdentitetsOplysninger )
                    return dataElement.KvalifikatorTekst + " " + KortTypeB;

                return dataElement.KvalifikatorTekst;
            }
        }

        public override string ElementValue
        {
            get
            {
                if (dataElement.Mode == IdentifikationMode.Persondata)
                {
                    string longVal = "";

                    if( !string.IsNullOrEmpty( dataElement.IdentifikationsNavn ) )
                        longVal += dataElement.IdentifikationsNavn;

                    // A line break is inserted only between two non-empty names, so a single name
                    // has no leading or trailing break.
                    if (!string.IsNullOrEmpty(dataElement.IdentifikationsBoNavn))
                    {
                        if (longVal.Length > 0)
                            longVal += "\r\n";

                        longVal += dataElement.IdentifikationsBoNavn;
                    }

                    return longVal;
                }
                else if (dataElement.Mode == IdentifikationMode.IdentitetsOplysninger)
                {
                    return dataElement.Identifikator;
                }
                else
                {
                    // Each present name is followed by a space and a line break, and the prefixed
                    // identifier comes last; e.g. name A with a CVR identifier 1 gives "A \r\nCVR:
                    // 1".
                    string longVal = "";

                    if (!string.IsNullOrEmpty(dataElement.IdentifikationsNavn))
                        longVal = longVal + dataElement.IdentifikationsNavn + " \r\n";

                    if (!string.IsNullOrEmpty(dataElement.IdentifikationsBoNavn))
                        longVal = longVal + dataElement.IdentifikationsBoNavn + " \r\n";

                    // With an unknown type the prefix is empty, so only the identifier is
                    // appended.
                    longVal += KortType + dataElement.Identifikator;

                    return longVal;
                }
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
                // Selected rows get the lighter grey brush; both brushes are created once per
                // instance and reused.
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

        public override string ValueText
        {
            get
            {
                // ValueText follows the same mode-dependent text as ElementValue, including its
                // line breaks.
                return ElementValue;
            }
        }

        #endregion
    }
}
