using System.Xml.XPath;
using System.Xml.Serialization;

namespace dk.rallara.renmelia.Model {
    /// <summary>
    /// Repræsenterer en ejendom i SkatteApparatet.
    /// </summary>
    public class Ejendom : Skema {

        public string EjendomsNummer { get; set; }

        /// <summary>
        /// Tæller antallet af aftægtsydelser på ejendommen
        /// </summary>
        /// <returns>antal aftægtsydelser</returns>
        public int CountAftaegtydelser() {
            // The result is always 0 or 1. At most one payment is counted, when 411bt has Rettet
            // "3" and NogetAtIndberette() is true.
            int ct = 0;
            BeloebFelt bf = FindBeloebFelt("411bt");
            if (bf != null && bf.Rettet == "3" && NogetAtIndberette()) {
                ct++;
            }
            return ct;
        }

        /// <summary>
        /// Initialiserer ejendommens indberet-flag udfra hvilke felter, der er sat til konvertere. 
        /// For specifikke felter fastsat iht. den manuelle forretningsgang.
        /// </summary>
        public void SetDefaultIndberet() {
            SetIkkeRelevant();

            BeloebFelt EjRegBf = FindBeloebFelt("EjReg");
            BeloebFelt ydelserFelt = FindBeloebFelt("735");

            // IndberetAlle is true when EjReg is "Ja" or field 735 is "0". A missing field counts
            // as false.
            bool IndberetAlle = (EjRegBf != null && EjRegBf.Rettet == "Ja");
            if (!IndberetAlle) {
                IndberetAlle = (ydelserFelt != null && ydelserFelt.Rettet == "0");
            }

            foreach (var f in Felter) {
                // det er ikke et steppe-felt vi har med at gøre
                if (f is BeloebFelt) {
                    // EjReg is locked, so later Indberet writes to it are ignored and it keeps its
                    // current flag.
                    if (f.FeltNummer == "EjReg") {
                        f.Note = "Info";
                        f.Laast = true;
                    }
                    else if (IndberetAlle) {
                        // Every other amount field is set to not report. Locked fields keep their
                        // flag because the setter ignores them.
                        f.Indberet = false;
                    }
                    // hvis feltet ikke er låst, og vi indberetter hele den gamle ejendom, sker dette...
                    else if (!f.Laast) {
                        // Only unlocked fields are switched on. Fields of other Felt types are
                        // never touched by this loop.
                        f.Indberet = true;
                    }
                }
            }
        }

    }
}
