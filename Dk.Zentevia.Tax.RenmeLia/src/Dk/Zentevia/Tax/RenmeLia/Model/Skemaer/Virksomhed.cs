/*
 * Sets the filing, lock and note flags on the fields of one Virksomhed schema, then runs the base
 * Skema defaults. Fixed rules come first, then SetIkkeRelevant, then a branch on field 603. If 603
 * is yes, it opens 602, 603, 604 and 638, opens the rent fields when 604 allows it, and locks
 * every other unlocked field as not relevant. Otherwise it opens each field that holds a value,
 * and 677 only when 676 is above zero. Because the method hides rather than overrides the base
 * one, it runs only when called through a Virksomhed-typed reference.
 */
using System;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class Virksomhed : Skema
    {
        public string SeNummer { get; set; }

        /// <summary>
        /// Fields 602 and 603 are always filed; when 603 is the no value, 604 is left out of the
        /// data XML.
        /// </summary>
        public new void SetDefaultIndberet()
        {
            SetHardcodeIndberettet("602");

            SetHardcodeIndberettet("603");
            
            SetEditInDataXml("603", Const.StrNej, new string[] { "604" }, false);

            var tempFelt = FindBeloebFelt("607");
            // Field 608 is assumed to exist whenever 607 holds the no value.
            if (tempFelt != null && tempFelt.Rettet == Const.StrNej)
            {
                var tempFelt2 = FindBeloebFelt("608");
               
                    // 608 loses its value as well as its filing flag, so no earlier amount is kept
                    // in it.
                    tempFelt2.Rettet = "";
                    tempFelt2.Indberet = false;
                    tempFelt2.Note = Const.StrIkkeRelevant;
                
            }

            // This runs before the 603 branch, so the flags set below win for every field they
            // touch.
            SetIkkeRelevant();
            


            var felt603 = FindBeloebFelt("603");
            var felt604 = FindBeloebFelt("604");

            // Value "3" in 604 opens the rent fields 607, 608 and 612.
            var feltToManipulateRent = (felt604 != null && felt604.Rettet == "3");

            if (felt603 != null && felt603.Rettet == Const.StrJa)
            {
                // 609 is filed only when 607 is yes, so 607 must come before 609 in Felter.
                bool udbyttelKAts = false;
                foreach (var felt in this.Felter)
                {
                    if (new[]{"602", "603", "604", "638"}.Contains(felt.FeltNummer))
                    {
                        felt.Laast = false;
                        felt.Indberet = true;
                        felt.Note = string.Empty;
                    }
                    else if (feltToManipulateRent && new[] { "607", "608", "612" }.Contains(felt.FeltNummer))
                    {
                        if (felt.FeltNummer == "607" && ((BeloebFelt)felt).Rettet == Const.StrJa)
                        {
                            udbyttelKAts = true;
                        }
                        felt.Indberet = true;
                    }
                    else if (felt.FeltNummer == "609")
                    {
                        // When 604 is not "3", 607 is never inspected, so 609 stays unfiled.
                        felt.Indberet = udbyttelKAts;
                    }
                    else if (!felt.Laast)
                    {
                        // Fields that are already locked keep their flags, and each unlocked field
                        // is unfiled and then locked.
                        felt.Indberet = false;
                        // Keeps an existing note and sets not relevant only when none is set.
                        if (felt.Note == null || (felt.Note != null && felt.Note.ToString() == ""))
                        {
                            felt.Note = Const.StrIkkeRelevant;
                        }
                        felt.Laast = true;
                    }
                }
            }
            else
            {
                BeloebFelt felt676 = FindBeloebFelt("676");
                foreach (Felt felt in this.Felter)
                {
                    if (felt676 != null && felt.FeltNummer == "677")
                    {
                        // For example, "250" opens 677, while "0", "" or non-numeric text only
                        // locks it and leaves its other flags as they were.
                        if (double.TryParse(felt676.Rettet, out double vaerdi676) && vaerdi676 > 0)
                        {
                            felt.Laast = false;
                            felt.Indberet = true;
                            felt.Note = "";
                        }
                        else
                        {
                            felt.Laast = true;
                        }
                    }
                    else if (((BeloebFelt) felt).Rettet.Trim() != "")
                    {
                        // Fields whose value is blank after trimming keep the flags set earlier.
                        felt.Laast = false;
                        felt.Indberet = true;
                        felt.Note = "";
                    }
                }
            }
            // The base defaults run last, after every flag above has been set.
            base.SetDefaultIndberet();
        }
    }
}
