/*
 * A property form that counts one kind of edited value and sets which of its amount fields are
 * reported. SetDefaultIndberet applies a fixed list of edit rules keyed on field numbers and marks
 * not-relevant fields. When ownership data shows the property is not relevant, it then locks every
 * amount field, and it runs the base defaults only otherwise. The other classes here have only an
 * empty constructor.
 */
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using System.Linq;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class Ejendom : Skema
    {
        public string EjendomsNummer { get; set; }
        public bool Dansk { get; set; }

        /// <summary>
        /// Returns 1 when field 411bt exists, was edited to "3" and NogetAtIndberette() is true;
        /// otherwise it returns 0.
        /// </summary>
        public int CountAftaegtydelser()
        {
            int trues = 0;
            var bf = FindBeloebFelt("411bt");
            if (bf != null && bf.Rettet == "3" && NogetAtIndberette())
                trues++;
            return trues;
        }

        /// <summary>
        /// Order matters. The edit rules and SetIkkeRelevant run first. The not-relevant loop then
        /// overrides fields, and the base defaults run only when the property is relevant.
        /// </summary>
        public void SetDefaultIndberet()
        {
            SetHardcodeIndberettet("712");  // bestemt selvstændig beboelse 

            SetEditInDataXml("tempEjovertaget", Const.XmlFalseValue, new[] { "732", "766", "772" }, true);

            var feltEjendomFri = FindBeloebFelt("772");
            // Field 772 is set as reported only while it is unlocked, so a locked 772 keeps its
            // current state.
            if (!feltEjendomFri.Laast)
            {
                SetHardcodeIndberettet("772");
            }

            SetEditInDataXml("tempAfstaaet", Const.XmlFalseValue, new[] { "733", "767" }, true);
            // The same rule for fields 621, 622 and 626 is applied once for each of the 705 values
            // 1, 3, 7, 8 and 9.
            SetEditInDataXml("705", "1", new[] { "621", "622", "626" }, false);
            SetEditInDataXml("705", "3", new[] { "621", "622", "626" }, false);
            SetEditInDataXml("705", "7", new[] { "621", "622", "626" }, false);
            SetEditInDataXml("705", "8", new[] { "621", "622", "626" }, false);
            SetEditInDataXml("705", "9", new[] { "621", "622", "626" }, false);
            SetEditInDataXml("tempUdlejet", Const.XmlFalseValue, new[] { "737", "736", "739", "747" }, true);
            SetEditInDataXml("tempErhvervsMs", Const.XmlFalseValue, new[] { "744", "746" }, true);
            SetEditInDataXml("tempUbeboelig", Const.XmlFalseValue, new[] { "768" }, true);
            SetEditInDataXml("tempDansk", Const.XmlTrueValue, new[] { "105", "910", "298", "588", "672", "673", "674" }, true);

            SetEditInDataXml("703", "", new[] { "703" }, false);    // reset edit ejendomsnr.
            
            SetIkkeRelevant();

            // Løse ting
            var nPropOwnership = FindBeloebFelt("EjReg");
            var ejerandelFelt = FindBeloebFelt("735");
            var benyttelseFelt = FindBeloebFelt("027b");
            
            // ikkeRelevant holds when EjReg was edited to StrJa. Otherwise it holds when 735 was edited
            // to "0" and 027b was edited to anything but "2".
            var ikkeRelevant = nPropOwnership != null && nPropOwnership.Rettet == Const.StrJa;
            if (!ikkeRelevant && ejerandelFelt != null && ejerandelFelt.Rettet == "0" && benyttelseFelt != null && benyttelseFelt.Rettet != "2")
                ikkeRelevant = true;

            // Only BeloebFelt items are touched, and when ikkeRelevant is false this loop changes
            // nothing but EjReg.
            foreach (Felt felt in Felter.Where(felt => felt is BeloebFelt))
            {
                // EjReg is always noted and locked, whatever the ikkeRelevant value.
                if (felt.FeltNummer == "EjReg")
                {
                    felt.Note = Const.StrInfo;
                    felt.Laast = true;
                }
                else if (ikkeRelevant)
                {
                    felt.Indberet = false;
                    felt.Note = Const.StrIkkeRelevant;
                    felt.Laast = true;
                }
            }

            // Example: EjReg not StrJa, 735 edited to "0" and 027b edited to "1" give ikkeRelevant
            // true. Every amount field but EjReg is then unreported and locked, and the base
            // defaults are skipped. With 027b edited to "2", the base defaults run.
            if (!ikkeRelevant)
            {
                base.SetDefaultIndberet();
            }
        }

        public Ejendom()
        {
        }
    }
    /// <summary>
    /// Has no members besides an empty public constructor, as do the three classes after it.
    /// </summary>
    public class Ejendomme
    {
        public Ejendomme()
        {
        }
    }

    public class EjendomsAvance
    {
        public EjendomsAvance()
        {
        }
    }

    public class EjendomsAvancer
    {
        public EjendomsAvancer()
        {
        }
    }

    class EjendomsIdentifikation
    {
        public EjendomsIdentifikation()
        {
        }
    }
}
