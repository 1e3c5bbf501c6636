/*
 * Sets reporting defaults for a form whose fields are numbered 411 and validates it. Three
 * counters tell whether this form has recipient type "1", "2" or "3" in field 411bt and has
 * anything to report. SetDefaultIndberet locks fields by whether a CPR number is known, then
 * reports every unlocked amount field, without calling the base default. Valider returns a message
 * for a missing required value, or an empty string.
 */
using System;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;
using Dk.Zentevia.Tax.RenmeLia.Properties;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class Underholdsbidrag : Skema
    {
        public string UnderholdsbidragsNummer { get; set; }

        /// <summary>
        /// Returns 1 when 411bt is "3" and some amount field is reported, else 0; the two methods
        /// below do the same for "2" and "1".
        /// </summary>
        public int CountAftaegtydelser()
        {
            var returnValue = 0;
            var tempModtager = FindBeloebFelt("411bt");
            if (tempModtager != null && tempModtager.Rettet == "3" && NogetAtIndberette())
            {
                returnValue++;
            }
            return returnValue;
        }

        public int CountAegtefaellebidrag()
        {
            var returnValue = 0;
            var tempModtager = FindBeloebFelt("411bt");
            if (tempModtager != null && tempModtager.Rettet == "2" && NogetAtIndberette())
            {
                returnValue++;
            }
            return returnValue;
        }

        public int CountBoernebidrag()
        {
            var returnValue = 0;
            var tempModtager = FindBeloebFelt("411bt");
            if (tempModtager != null && tempModtager.Rettet == "1" && NogetAtIndberette())
            {
                returnValue++;
            }
            return returnValue;
        }

        public new void SetDefaultIndberet()
        {
            SetIkkeRelevant();

            // When 411cprk holds Const.StrNej, 411cpr is cleared and locked before the loop, so
            // the rules below see it empty.
            var husnummerCheck = FindBeloebFelt("411cprk");
            if (husnummerCheck != null && husnummerCheck.Rettet == Const.StrNej)
            {
                husnummerCheck = FindBeloebFelt("411cpr");
                if (husnummerCheck != null)
                {
                    husnummerCheck.Rettet = "";
                    husnummerCheck.Note = Const.StrIkkeRelevant;
                    husnummerCheck.Laast = true;
                }
            }

            var tempModtagerType = FindBeloebFelt("411bt");
            var tempCprCheck = FindBeloebFelt("411en");
            var tempCprKendt = FindBeloebFelt("411cprk");
            var tempCpr = FindBeloebFelt("411cpr");
            // 411cprk, 411cpr, 411f and 411fod are dereferenced without null checks, so these
            // fields must exist.
            var produktPerson = (tempCprKendt.Rettet == Const.StrJa &&
                                 tempCpr.Rettet != string.Empty);
            var produktFodaar = FindBeloebFelt("411f");
            var produktFodselsdato = FindBeloebFelt("411fod");

            foreach (Felt felt in this.Felter)
            {
                // Missing identification locks and unreports every field, not only amount fields.
                // This happens when 411cprk is Const.StrJa but 411cpr is empty, or when it is
                // Const.StrNej and 411f or 411fod is empty.
                if ((tempCprKendt.Rettet == Const.StrJa && tempCpr.Rettet == string.Empty) ||
                     (tempCprKendt.Rettet == Const.StrNej && (produktFodaar.Rettet == string.Empty || produktFodselsdato.Rettet == string.Empty)))
                {
                    felt.Laast = true;
                    felt.Indberet = false;
                }
                else if (tempCprKendt.Rettet == Const.StrJa && tempCpr.Rettet != string.Empty)
                {
                    if (new[]
                {
                    "411f", "411fod", "411a1", "411a2",
                    "411a3", "411a4", "411land"
                }.Contains(felt.FeltNummer) && !felt.Laast)
                    {
                        felt.Note = Const.StrIkkeRelevant;
                        felt.Laast = true;
                    }
                }
                
                else if (tempModtagerType != null && tempModtagerType.Rettet != "1")
                {
                    if (new[] { "411hel", "411del" }.Contains(felt.FeltNummer))
                    {
                        if (!felt.Laast)
                        {
                            felt.Note = Const.StrInfo;
                            felt.Laast = true;
                        }
                    }
                    else if (new[] { "411konf", "411daab" }.Contains(felt.FeltNummer) && !felt.Laast)
                    {
                        felt.Note = Const.StrIkkeRelevant;
                        felt.Laast = true;
                    }
                }
                else if(tempModtagerType != null 
                    && tempModtagerType.Rettet == "1"
                    && tempCprCheck != null
                    && tempCprCheck.Rettet == Const.StrJa
                    && new[]
                {
                    "411st", "411sl", "411norm", "411npct",
                    "411paft", "411hel", "411del"
                }.Contains(felt.FeltNummer) && !felt.Laast)
                   
                {
                    felt.Note = Const.StrIkkeRelevant;
                    felt.Laast = true;
                }
                // Runs after the branches above for each field, so any amount field they left
                // unlocked is reported.
                if (felt is BeloebFelt && !felt.Laast)
                {
                    felt.Indberet = true;
                }
            }
        }

        public string Valider()
        {
            string returnValue = string.Empty;

            var tempCount = CountFelterToIndberet();
            if (tempCount > 0)
            {
                var tempCprKendt = FindBeloebFelt("411cprk");
                var tempFodselsdato = FindBeloebFelt("411fod");
                var tempCprIndberetter = FindBeloebFelt("411cpr");
                var tempFornavn = FindBeloebFelt("411f");
                var tempLandekode = FindBeloebFelt("411land");

                // Checks run only when CountFelterToIndberet is above zero; first, 411cprk must be
                // reported and non-empty.
                if (tempCprKendt.Indberet == false || tempCprKendt.Rettet == string.Empty)
                {
                    returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Underholdsbidrag {0}", "kendt CPR-nummer");
                }
                // With Const.StrJa, 411cpr must be reported and filled; the else branch checks
                // 411fod instead.
                if (returnValue == string.Empty && tempCprKendt.Rettet == Const.StrJa)
                {
                    if (tempCprIndberetter.Indberet == false || tempCprIndberetter.Rettet == string.Empty)
                    {
                        returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Underholdsbidrag {0}", "CPR-nummer");
                    }
                }
                else if (tempFodselsdato.Indberet == false || tempFodselsdato.Rettet == string.Empty)
                {
                    returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Underholdsbidrag {0}", "fødselsdato");
                }
                // Later checks run only while no message is set; 411f and 411land must be
                // non-empty, whether they are reported or not.
                if (returnValue == string.Empty)
                {
                    if (tempFornavn.Rettet == string.Empty)
                    {
                        returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Underholdsbidrag {0}", "fornavn");
                    }
                }
                if (returnValue == String.Empty)
                {
                    if (tempLandekode.Rettet == string.Empty)
                    {
                        returnValue = string.Format(Resources.strErrorServicefradragUnderholdsbidrag, "Underholdsbidrag {0}", "landekode");
                    }
                }
            }

            return returnValue;
        }
    }
}
