/*
 * Handles a support-payment form whose kind is coded in the Rettet value of field "411bt": "1" for
 * child support, "2" for spousal support and "3" for the third kind. Each count method returns 0
 * or 1 for this form. It returns 1 only when "411bt" holds its code and NogetAtIndberette() is
 * true. SetDefaultIndberet first calls SetIkkeRelevant, then locks the fields that do not apply to
 * the chosen kind. It then marks every amount field still unlocked for reporting.
 */
using System.Linq;

namespace dk.rallara.renmelia.Model
{
    public class Underholdsbidrag : Skema
    {
        public string UnderholdsbidragsNummer { get; set; }

        public int CountAftaegtydelser()
        {
            var antal = 0;

            var felt = FindBeloebFelt("411bt");
            if (felt != null && felt.Rettet == "3" && NogetAtIndberette())
            {
                antal++;
            }

            return antal;
        }

        public int CountAegtefaellebidrag()
        {
            var antal = 0;
            var felt = FindBeloebFelt("411bt");
            if (felt != null && felt.Rettet == "2" && NogetAtIndberette())
            {
                antal++;
            }
            return antal;
        }

        public int CountBoernebidrag()
        {
            var antal = 0;

            var felt = FindBeloebFelt("411bt");
            if (felt != null && felt.Rettet == "1" && NogetAtIndberette())
            {
                antal++;
            }
            return antal;
        }

        public void SetDefaultIndberet()
        {
            SetIkkeRelevant();
            BeloebFelt felt = null;
            BeloebFelt felt1 = null;

            // When "411cprk" is "Nej", "411cpr" is cleared, noted as not relevant and locked, so
            // the loop below skips it.
            felt = FindBeloebFelt("411cprk");
            if (felt != null && felt.Rettet == "Nej")
            {

                felt = FindBeloebFelt("411cpr");
                if (felt != null)
                {
                    felt.Rettet = "";
                    felt.Note = Properties.Resources.strIkkeRelevant;
                    felt.Laast = true;
                }
            }


            felt = FindBeloebFelt("411bt");
            felt1 = FindBeloebFelt("411en");
            // Rettet "3" locks the CPR and st/sl fields. Any other value except "1", including "2"
            // or empty, locks 411hel/411del with the note "Info" and locks 411konf/411daab. The
            // value "1" together with 411en "Ja" locks its own list. If "411bt" is missing, none
            // of these branches runs.
            foreach (Felt x in Felter)
            {

                if (felt != null && felt.Rettet == "3")
                {
                    // The !x.Laast check keeps the note that an already locked field was given
                    // earlier.
                    if (new[] { "411cpr", "411st", "411sl", "411ust", "411usl" }.Contains(x.FeltNummer) && !x.Laast)
                    {
                        x.Note = Properties.Resources.strIkkeRelevant;
                        x.Laast = true;
                    }
                }
                else if (felt != null && felt.Rettet != "1")
                {
                    if (new[] { "411hel", "411del" }.Contains(x.FeltNummer))
                    {
                        if (!x.Laast)
                        {
                            x.Note = "Info";
                            x.Laast = true;
                        }
                    }
                    else if (new[] { "411konf", "411daab" }.Contains(x.FeltNummer) && !x.Laast)
                    {
                        x.Note = Properties.Resources.strIkkeRelevant;
                        x.Laast = true;
                    }
                }
                // EO ikke Børnebidrag
                else if (felt != null && felt.Rettet == "1" && felt1 != null && felt1.Rettet == "Ja")
                {
                    // Børnebidrag hvor der indberettes for andet end enebarn
                    if (new[] { "411st", "411sl", "411norm", "411npct", "411paft", "411hel", "411del" }.Contains(x.FeltNummer) && !x.Laast)
                    {
                        x.Note = Properties.Resources.strIkkeRelevant;
                        x.Laast = true;
                    }

                }
                // This runs for every field after the branches. A field locked by any earlier step
                // is not marked, and Indberet is never reset to false here.
                if (x is BeloebFelt)
                {
                    if (!x.Laast)
                    {
                        ((BeloebFelt)x).Indberet = true;
                    }
                }
            }
        }
    }
}
