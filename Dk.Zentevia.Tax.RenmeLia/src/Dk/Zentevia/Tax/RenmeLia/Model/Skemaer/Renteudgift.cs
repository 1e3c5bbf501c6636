/*
 * An interest-expense form with four counters, each reporting whether field 485type was edited to
 * one type code. Its SetDefaultIndberet sets the reporting flags before the base defaults run.
 */
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using System.Linq;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class Renteudgift : Skema
    {
        public string RenteudgiftNummer { get; set; }

        /// <summary>
        /// Each counter returns 1 when 485type exists, holds its code ("1" here, "2" to "4" in the
        /// next three) and NogetAtIndberette() is true; otherwise it returns 0. At most one of the
        /// four is 1 for a form.
        /// </summary>
        public int CountStudielaan()
        {
            int trues = 0;
            var bf = FindBeloebFelt("485type");
            if (bf != null && bf.Rettet == "1" && NogetAtIndberette())
                trues++;
            return trues;
        }

        public int CountStiftelseProvision()
        {
            int trues = 0;
            var bf = FindBeloebFelt("485type");
            if (bf != null && bf.Rettet == "2" && NogetAtIndberette())
                trues++;
            return trues;
        }

        public int CountLaanMedToEjere()
        {
            int trues = 0;
            var bf = FindBeloebFelt("485type");
            if (bf != null && bf.Rettet == "3" && NogetAtIndberette())
                trues++;
            return trues;
        }

        public int CountGaeldTilPrivate()
        {
            int trues = 0;
            var bf = FindBeloebFelt("485type");
            if (bf != null && bf.Rettet == "4" && NogetAtIndberette())
                trues++;
            return trues;
        }


        /// <summary>
        /// After SetIkkeRelevant, 485type is noted, reported and locked whether or not it was
        /// locked. Every other unlocked amount field is set reported, locked fields keep their
        /// flag, and the base defaults run last.
        /// </summary>
        public void SetDefaultIndberet()
        {
            SetIkkeRelevant();

            foreach (Felt felt in Felter)
            {
                if (felt is BeloebFelt)
                {
                    var bf = (BeloebFelt) felt;

                    if (new[] { "485type" }.Contains(bf.FeltNummer))
                    {
                        bf.Note = Const.StrInfo;
                        bf.Indberet = true;
                        bf.Laast = true;
                    }
                    else if (!felt.Laast)
                    {
                        felt.Indberet = true;
                    }
                }
            }

            base.SetDefaultIndberet();
        }

        public Renteudgift()
        {
        }
    }
}
