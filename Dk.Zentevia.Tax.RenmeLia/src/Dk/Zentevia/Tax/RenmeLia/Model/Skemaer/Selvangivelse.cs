/*
 * Applies per-form rules to the inherited field list: it reads the Begr flag, locks groups of
 * fields when the controlling fields A, B or C hold Const.StrNej, and decides which fields get
 * reported. SetDefaultIndberet first handles the numbers it names, then calls SetIkkeMulig and
 * finally the base default, so the base pass only sees fields that are still unlocked.
 */
using System;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class Selvangivelse : Skema
    {
        /// <summary>
        /// True only when field Begr exists and its Rettet equals Const.StrJa; a missing field
        /// gives false.
        /// </summary>
        public bool BegraensetSkattepligtig()
        {
            bool returnValue = false;

            BeloebFelt tempBeloebFelt = FindBeloebFelt("Begr");
            if (tempBeloebFelt != null && tempBeloebFelt.Rettet == Const.StrJa)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Each of A, B and C controls its own list of field numbers, and an absent controller
        /// leaves its group as it is. This method only locks and never unlocks, so changing a
        /// controller to another value later does not release fields it already locked.
        /// </summary>
        public void SetFeltlaastFelter()
        {
            BeloebFelt tempFelt = FindBeloebFelt("A");
            if (tempFelt != null)
            {
                string[] feltNumre = {"2010", "2100", "2290", "2330", "2331", "2470", "4830", "4831", "4810", "4811"};
                // BeloebFelter builds a fresh list but holds the same field objects, so setting
                // Laast and Note here changes the form itself.
                var tempFelter = BeloebFelter.Where(x => feltNumre.Contains(x.FeltNummer));
                foreach (var felt in tempFelter)
                {
                    if (tempFelt.Rettet == Const.StrNej)
                    {
                        felt.Laast = true;
                        felt.Note = "Feltlåst felt";
                    }
                }
            }

            tempFelt = FindBeloebFelt("B");
            if (tempFelt != null)
            {
                string[] feltNumre = {"202", "210", "243", "204", "229", "256", "416", "477", "247", "489", "458", "439", "412", "447", "448", "347", "233", "483", "481", "464", "501", "310"};
                var tempFelter = BeloebFelter.Where(x => feltNumre.Contains(x.FeltNummer));
                foreach (var felt in tempFelter)
                {
                    if (tempFelt.Rettet == Const.StrNej)
                    {
                        felt.Laast = true;
                        felt.Note = "Feltlåst felt";
                    }
                }
            }

            tempFelt = FindBeloebFelt("C");
            if (tempFelt != null)
            {
                string[] feltNumre = {"433"};
                var tempFelter = BeloebFelter.Where(x => feltNumre.Contains(x.FeltNummer));
                foreach (var felt in tempFelter)
                {
                    if (tempFelt.Rettet == Const.StrNej)
                    {
                        felt.Laast = true;
                        felt.Note = "Feltlåst felt";
                    }
                }
            }
        }

        /// <summary>
        /// Declared with new, so it hides the base method rather than overriding it: a call through
        /// a Skema reference runs only the base version.
        /// </summary>
        public new void SetDefaultIndberet()
        {
            BeloebFelt tempFelt = this.FindBeloebFelt("184");
            foreach (var felt in this.Felter)
            {
                if (felt is BeloebFelt)
                {
                    var beloebFelt = (BeloebFelt)felt;
                    // These numbers are cleared and locked whatever their current lock state.
                    if (new string[]{ "411", "411aft", "460", "485", "485stu", "485stp", "485to" }.Contains(beloebFelt.FeltNummer))
                    {
                        //Se separat node
                        beloebFelt.Note = "Se separat node";
                        beloebFelt.Rettet = "";
                        beloebFelt.Laast = true;
                    }
                    else if (!beloebFelt.Laast && beloebFelt.FeltNummer != "Skift")
                    {
                        if (beloebFelt.FeltNummer == "722" && new string[] { "A", "B" }.Contains(beloebFelt.Rettet))
                        {
                            beloebFelt.Note = "A & B kan ikke indberettes elektronisk";
                            beloebFelt.Laast = true;
                        }
                        else if (new string[] {"A", "B", "C", "Begr"}.Contains(beloebFelt.FeltNummer))
                        {
                            beloebFelt.Note = Const.StrInfo;
                            beloebFelt.Laast = true;
                        }
                        else if (tempFelt.Rettet == "1" && new string[] {"221", "435", "237", "488", "432", "434", "984", "895"}.Contains(beloebFelt.FeltNummer))
                        {
                            beloebFelt.Indberet = true;
                        }
                        else if (tempFelt.Rettet == "4" && new string[] {"221", "435", "440", "445"}.Contains(beloebFelt.FeltNummer))
                        {
                            beloebFelt.Indberet = true;
                        }
                    }
                }
            }

            // SetIkkeMulig runs before the base pass so fields absent from the web service are
            // locked first, and the base pass, which skips locked fields, leaves them unreported.
            SetIkkeMulig();
            base.SetDefaultIndberet();
        }
    }
}
