/*
 * Specialises Skema for the selvangivelse form by locking fields that depend on the controller
 * fields "A", "B" and "C", and by preparing special fields before the general default-reporting
 * pass. SetFeltlaastFelter locks each listed dependent field with the note "Feltlåst felt" when
 * its controller's Rettet equals Const.StrNej. SetDefaultIndberet locks and annotates some fields
 * first and then calls the base version, which only marks fields that are not locked. Because of
 * this, the locking has to happen before the base call.
 */
using System.Collections.Generic;
using System.Linq;
using dk.rallara.renmelia.Model.Felter;

namespace dk.rallara.renmelia.Model.Skemaer
{
    public class Selvangivelse : Skema
    {
        public void SetFeltlaastFelter()
        {
            // Dig,Andr og børn under 18
            BeloebFelt digData = FindBeloebFelt("A");
            if (digData != null)
            {
                // BeloebFelter builds a new list on every read; this query picks out the fields
                // that depend on "A", and the controller check is repeated for each field with the
                // same result.
                IEnumerable<BeloebFelt> selection = from x in BeloebFelter
                                                    where new string[] { "2010", "2100", "2290", "2330", "2331", "2470", "4830", "4831", "4810", "4811" }.Contains(x.FeltNummer)
                                                    select x;
                foreach (BeloebFelt felt in selection)
                {
                    if (digData.Rettet == Const.StrNej)
                    {
                        felt.Laast = true;
                        felt.Note = "Feltlåst felt";
                    }
                }
            }
            // If a controller field is missing, the fields that depend on it are left unchanged.
            BeloebFelt ved = FindBeloebFelt("B");
            if (ved != null)
            {
                IEnumerable<BeloebFelt> selection = from x in BeloebFelter
                                                    where new string[] { "202", "210", "243", "204", "229", "256", "416", "477", "247", "489", "458", "439", "412", "447", "448", "347", "233", "483", "481", "464", "501", "310" }.Contains(x.FeltNummer)
                                                    select x;
                foreach (BeloebFelt felt in selection)
                {
                    if (ved.Rettet == Const.StrNej)
                    {
                        felt.Laast = true;
                        felt.Note = "Feltlåst felt";
                    }
                }
            }
            // Fast ejd C mfl.
            BeloebFelt ejd = FindBeloebFelt("C");
            if (ejd != null)
            {
                IEnumerable<BeloebFelt> selection = from x in BeloebFelter
                                                    where new string[] { "433" }.Contains(x.FeltNummer)
                                                    select x;
                foreach (BeloebFelt felt in selection)
                {
                    if (ejd.Rettet == Const.StrNej)
                    {
                        felt.Laast = true;
                        felt.Note = "Feltlåst felt";
                    }
                }
            }
        }

        /// <summary>
        /// Hides, and does not override, Skema.SetDefaultIndberet, which is not virtual, so this
        /// version runs only when it is called through a Selvangivelse-typed reference.
        /// </summary>
        public void SetDefaultIndberet()
        {
            // Var den dataudfyldte sel i år af RenmeLia reproudceret
            var hasDataUdfyldt = FindBeloebFelt("184");

            foreach (var item in Felter)
            {
                if (item is BeloebFelt)
                {
                    // cast Felt to BeloebFelt
                    var felt = (BeloebFelt)item;
                    // These fields are cleared, given a note and locked even if they were already
                    // locked, so the base pass will not newly mark them for reporting.
                    if (new string[] { "411", "411aft", "460", "485", "485stu", "485stp", "485to" }.Contains(felt.FeltNummer))
                    {
                        felt.Note = "Se separat node";
                        felt.Rettet = "";
                        felt.Laast = true;
                    }
                    else if (!felt.Laast
                            && felt.FeltNummer != "Skift")
                    {
                        if (felt.FeltNummer == "722")
                        {
                            // Field 722 holding "A" or "B" is locked with a note, and continue
                            // skips the rest of the handling for this field.
                            if (new string[] { "A", "B" }.Contains(felt.Rettet))
                            {
                                felt.Note = "A & B kan ikke indberettes elektronisk";
                                felt.Laast = true;
                                continue;
                            }
                        }

                        // The controller fields themselves get the info note and are locked, so
                        // the base pass leaves them unmarked.
                        if (new string[] { "A", "B", "C" }.Contains(felt.FeltNummer))
                        {
                            felt.Note = Const.StrInfo;
                            felt.Laast = true;
                        }
                    }
                }
            }
            // Call Parents to handle all fields
            base.SetDefaultIndberet();
        }
    }
}
