/*
 * Models a maintenance-payment form built on Skema. The three Count methods return 0 or 1,
 * depending on the type code in "411bt" and on whether the form has anything to report.
 * SetDefaultIndberet locks the fields that do not apply, based on earlier answers, and then marks
 * every amount field that is still unlocked for reporting. Because locking happens before marking
 * in the same pass, a field locked here is never marked for reporting.
 */
using dk.rallara.renmelia.Model.Felter;
using System.Linq;

namespace dk.rallara.renmelia.Model.Skemaer
{
    public class Underholdsbidrag : Skema
    {
        public string UnderholdsbidragsNummer { get; set; }

        /// <summary>
        /// Returns 1 only when "411bt" exists, its corrected value is "3" and NogetAtIndberette is
        /// true; otherwise it returns 0. Codes "2" and "1" are counted the same way below.
        /// </summary>
        public int CountAftaegtydelser()
        {
            int ret = 0;
            BeloebFelt typeFelt = FindBeloebFelt("411bt");
            if (typeFelt != null && typeFelt.Rettet == "3" && NogetAtIndberette())
                ret++;
            return ret;
        }

        public int CountAegtefaellebidrag()
        {
            int ret = 0;
            BeloebFelt typeFelt = FindBeloebFelt("411bt");
            if (typeFelt != null && typeFelt.Rettet == "2" && NogetAtIndberette())
                ret++;
            return ret;
        }
        public int CountBoernebidrag()
        {
            int ret = 0;
            BeloebFelt typeFelt = FindBeloebFelt("411bt");
            if (typeFelt != null && typeFelt.Rettet == "1" && NogetAtIndberette())
                ret++;
            return ret;
        }

        public void SetDefaultIndberet()
        {
            SetIkkeRelevant();
            BeloebFelt felt = null;
            BeloebFelt typeFelt = null;
            felt = FindBeloebFelt("411cprk");
            // When "411cprk" holds Const.StrNej, "411cpr" is cleared and locked as not relevant,
            // so the marking step at the end of the loop does not report it.
            if (felt != null && felt.Rettet == Const.StrNej)
            {
                felt = FindBeloebFelt("411cpr");
                if (felt != null)
                {
                    felt.Rettet = "";
                    felt.Note = Const.StrIkkeRelevant;
                    felt.Laast = true;
                }
            }
            // From here on, felt holds the type field "411bt" and typeFelt holds "411en". If felt
            // is null, none of the branches below apply and only the marking step runs.
            felt = FindBeloebFelt("411bt");
            typeFelt = FindBeloebFelt("411en");

            foreach (Felt item in Felter)
            {
                // Code "3" locks the listed fields as not relevant. Any other code except "1",
                // including an empty value, takes the next branch. Code "1" locks fields only when
                // "411en" equals Const.StrJa.
                if (felt != null && felt.Rettet == "3")
                {
                    if (new string[] { "411cpr", "411st", "411sl", "411ust", "411usl" }.Contains(item.FeltNummer))
                    {
                        // A field that is already locked keeps its existing note and is not
                        // overwritten.
                        if (!item.Laast)
                        {
                            item.Note = Const.StrIkkeRelevant;
                            item.Laast = true;
                        }
                    }
                }
                else if (felt != null && felt.Rettet != "1")
                {
                    // Example with code "2": "411hel" gets the info note and is locked, so it is
                    // not reported, while an unlocked "411st" is still marked for reporting below.
                    if (new string[] { "411hel", "411del" }.Contains(item.FeltNummer))
                    {
                        if (!item.Laast)
                        {
                            item.Note = Const.StrInfo;
                            item.Laast = true;
                        }
                    }
                    else if (new string[] { "411konf", "411daab" }.Contains(item.FeltNummer))
                    {
                        if (!item.Laast)
                        {
                            item.Note = Const.StrIkkeRelevant;
                            item.Laast = true;
                        }
                    }
                }
                else if (felt != null && felt.Rettet == "1" && typeFelt != null && typeFelt.Rettet == Const.StrJa)
                {
                    if (new string[] { "411st", "411sl", "411norm", "411npct", "411paft", "411hel", "411del" }.Contains(item.FeltNummer))
                    {
                        if (!item.Laast)
                        {
                            item.Note = Const.StrIkkeRelevant;
                            item.Laast = true;
                        }
                    }
                }
                // Only unlocked BeloebFelt items are marked, and fields already marked keep their
                // Indberet value.
                if (item is BeloebFelt && !item.Laast)
                {
                    item.Indberet = true;
                }
            }
        }
    }
}
