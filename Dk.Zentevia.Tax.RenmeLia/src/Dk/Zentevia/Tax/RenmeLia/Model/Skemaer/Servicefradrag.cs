/*
 * Sets reporting defaults for a form whose fields are numbered 460 and validates it. A missing
 * recipient or period locks the whole form, and Valider returns a message text for a missing
 * required value, or an empty string.
 */
using System;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using Dk.Zentevia.Tax.RenmeLia.Properties;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class Servicefradrag : Skema
    {
        public string ServicefradragNummer { get; set; }

        public new void SetDefaultIndberet()
        {
            // Runs first so irrelevant fields are locked before the rules below; 460cpr and
            // 460dato are then dereferenced without null checks, so both must exist.
            SetIkkeRelevant();

            var tempCprCvr = FindBeloebFelt("460b");
            var tempModtager = FindBeloebFelt("460cpr");
            var tempFradragsperiode = FindBeloebFelt("460dato");
            var productUdlejet = (tempCprCvr != null && tempCprCvr.Rettet == "1");

            foreach (Felt felt in this.Felter)
            {
                if (felt is BeloebFelt)
                {
                    var beloebFelt = (BeloebFelt)felt;
                    // An empty 460cpr or 460dato locks and unreports every amount field, 460b and
                    // 460cpr included, because this branch is checked first.
                    if (tempModtager.Rettet == string.Empty || tempFradragsperiode.Rettet == string.Empty)
                    {
                        beloebFelt.Laast = true;
                        beloebFelt.Indberet = false;
                    }
                    else if (productUdlejet && beloebFelt.FeltNummer == "460udlejet")
                    {
                        beloebFelt.Laast = true;
                        beloebFelt.Note = Const.StrIkkeRelevant;
                    }
                    else if (new string[]{"460b", "460cpr"}.Contains(beloebFelt.FeltNummer))
                    {
                        beloebFelt.Note = Const.StrInfo;
                        beloebFelt.Indberet = true;
                        beloebFelt.Laast = true;
                    }
                    else if (!felt.Laast)
                    {
                        felt.Indberet = true;
                    }
                }
            }
            base.SetDefaultIndberet();
        }

        public string Valider()
        {
            string returnValue = string.Empty;

            var tempCount = CountFelterToIndberet();
            if (tempCount > 0)
            {
                var tempModtagerCprCvr = FindBeloebFelt("460cpr");
                var tempFedmagtCvr = FindBeloebFelt("460cvr");
                var tempFradragsperiode = FindBeloebFelt("460dato");
                string tempType = "";
                // Gives a message when 460cvr is not reported or is empty. The text names the
                // recipient kind from the code in 460cpr: "1" to "3" give CPR, CVR or VAT, and any
                // other code gives an empty kind.
                if (!tempFedmagtCvr.Indberet || tempFedmagtCvr.Rettet == string.Empty)
                {
                    switch (tempModtagerCprCvr.Rettet)
                    {
                        case "1": tempType = "CPR"; break;
                        case "2": tempType = "CVR"; break;
                        case "3": tempType = "VAT"; break;
                    }

                    returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Servicefradrag {0}",
                        "modtager værdien (" + tempType + ")");
                }

                // The date is checked only when the recipient check passed, so at most one message
                // is returned.
                if (returnValue == string.Empty)
                {
                    if (!tempFradragsperiode.Indberet || tempFradragsperiode.Rettet == string.Empty)
                    {
                        returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Servicefradrag {0}", "betalingsdato");
                    }
                }
            }

            return returnValue;
        }
    }
}
