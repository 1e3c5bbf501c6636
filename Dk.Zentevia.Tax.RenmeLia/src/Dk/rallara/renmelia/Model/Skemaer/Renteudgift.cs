/*
 * Models an interest-expense form built on Skema. Each Count method returns 0 or 1, depending on
 * the code held in the form's "485type" field and on whether the form has anything to report.
 * Callers can sum these results over several forms to get the number of forms of each loan type.
 * SetDefaultIndberet prepares the form for reporting. It calls SetIkkeRelevant first, then marks
 * amount fields for reporting, and finishes with the base implementation.
 */
using dk.rallara.renmelia.Model.Felter;
using System.Linq;

namespace dk.rallara.renmelia.Model.Skemaer
{
    public class Renteudgift : Skema
    {
        public string RenteudgiftNummer { get; set; }

        /// <summary>
        /// Returns 1 only when the type field exists, its corrected value is "1" and
        /// NogetAtIndberette is true; otherwise it returns 0. The three methods below follow the
        /// same pattern for codes "2", "3" and "4".
        /// </summary>
        public int CountStudielaan()
        {
            int count = 0;
            BeloebFelt felt = FindBeloebFelt("485type");
            if (felt != null && felt.Rettet == "1" && NogetAtIndberette())
                count++;
            return count;
        }
        public int CountStiftelseProvision()
        {
            int count = 0;
            BeloebFelt felt = FindBeloebFelt("485type");
            if (felt != null && felt.Rettet == "2" && NogetAtIndberette())
                count++;
            return count;
        }
        public int CountLaanMedToEjere()
        {
            int count = 0;
            BeloebFelt felt = FindBeloebFelt("485type");
            if (felt != null && felt.Rettet == "3" && NogetAtIndberette())
                count++;
            return count;
        }
        public int CountGaeldTilPrivate()
        {
            int count = 0;
            BeloebFelt felt = FindBeloebFelt("485type");
            if (felt != null && felt.Rettet == "4" && NogetAtIndberette())
                count++;
            return count;
        }

        /// <summary>
        /// SetIkkeRelevant runs before the loop, so any field already locked when the loop reaches
        /// it keeps its current Indberet value.
        /// </summary>
        public void SetDefaultIndberet()
        {
            SetIkkeRelevant();
            foreach (Felt item in Felter)
            {
                // Fields that are not BeloebFelt are skipped entirely and keep their Indberet
                // value.
                if (item is BeloebFelt)
                {
                    BeloebFelt felt = (BeloebFelt)item;
                    // The type field is always reported and locked with an info note, even if it
                    // was locked before.
                    if (new string[] { "485type" }.Contains(felt.FeltNummer))
                    {
                        felt.Note = Const.StrInfo;
                        felt.Indberet = true;
                        felt.Laast = true;
                    }
                    else
                    {
                        if (!item.Laast)
                        {
                            item.Indberet = true;
                        }
                    }
                }
            }
            base.SetDefaultIndberet();
        }
    }
}
