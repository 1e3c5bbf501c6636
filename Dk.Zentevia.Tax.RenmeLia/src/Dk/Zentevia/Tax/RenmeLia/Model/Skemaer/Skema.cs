/*
 * Abstract base for forms held as a list of fields, with shared passes that decide which amount
 * fields are reported (Indberet), locked (Laast) and annotated (Note). Subclasses fill Felter and
 * usually run SetIkkeRelevant or SetIkkeMulig first to lock fields. They then run
 * SetDefaultIndberet, which only touches fields that are still unlocked and unreported, so running
 * the locking passes earlier changes its result. Lookups by field number go through
 * FindBeloebFelt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public abstract class Skema
    {
        protected Skema()
        {
            this.Felter = new List<Felt>();
        }

        public List<Felt> Felter { get; protected set; }

        /// <summary>
        /// Builds a new filtered list on every read; adding to it does not change Felter, but its
        /// items are the form's own field objects.
        /// </summary>
        public List<BeloebFelt> BeloebFelter {
            get {
                var returnValue = new List<BeloebFelt>();

                foreach (var felt in this.Felter)
                {
                    if (felt is BeloebFelt)
                    {
                        returnValue.Add((BeloebFelt)felt);
                    }
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Counts reported amount fields except 460b, 460cpr and 485type, so fields reported only
        /// as info do not count; e.g. 460b, 460cpr and one other reported amount give 1.
        /// </summary>
        public int CountFelterToIndberet()
        {
            var returnValue = 0;

            foreach (var felt in this.Felter)
            {
                if (felt is BeloebFelt)
                {
                    var beloebFelt = (BeloebFelt) felt;
                    if (beloebFelt.Indberet && !new[]{"460b","460cpr","485type"}.Contains(beloebFelt.FeltNummer))
                    {
                        returnValue++;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Unlike CountFelterToIndberet, this counts every reported amount field, info fields
        /// included.
        /// </summary>
        public bool NogetAtIndberette()
        {
            bool returnValue = false;
            foreach(var felt in this.Felter)
            {
                if(felt is BeloebFelt && felt.Indberet)
                {
                    returnValue = true;
                }
                
            }
            return returnValue;
        }

        /// <summary>
        /// Shows the control field only when remove is false, and when its Rettet equals laasCheck
        /// drops each listed field from the data XML; missing numbers are skipped and nothing is
        /// put back.
        /// </summary>
        protected void SetEditInDataXml(string tempFelt, string laasCheck, string[] felter, bool remove = true)
        {
            var temp = FindBeloebFelt(tempFelt);
            if (temp != null)
            {
                temp.Show = !remove;
                if (temp.Rettet == laasCheck)
                {
                    foreach (var s in felter)
                    {
                        var tempFelt2 = FindBeloebFelt(s);
                        if (tempFelt2 != null)
                        {
                            tempFelt2.InDataXml = false;
                        }
                    }
                }
            }
        }

        protected void SetHardcodeIndberettet(string tempFelt)
        {
            var temp = FindBeloebFelt(tempFelt);
            if (temp != null)
            {
                temp.Indberet = true;
            }
        }

        /// <summary>
        /// Clears Indberet only for fields 129 and 130, so it otherwise only adds to what earlier
        /// passes set; Selvangivelse and Servicefradrag call it at the end of their own versions.
        /// </summary>
        public void SetDefaultIndberet()
        {
            var tempFelt = FindBeloebFelt("184");

            foreach (var felt in this.Felter)
            {
                bool setIndberet = false;
                if (felt is BeloebFelt)
                {
                    var beloebFelt = (BeloebFelt) felt;
                    if (felt.Laast == false && felt.Indberet == false)
                    {
                        // A non-empty value in the data XML is reported when it differs from a set
                        // Konteret (e.g. Konteret "100", Rettet "120"). With no Konteret it is
                        // reported unless it is "0", "0,00" or Const.StrNej, or the field is
                        // Skift.
                        if (!string.IsNullOrEmpty(beloebFelt.Rettet) && beloebFelt.InDataXml)
                        {
                            if (beloebFelt.Konteret != null)
                            {
                                if (beloebFelt.Konteret != beloebFelt.Rettet)
                                {
                                    setIndberet = true;
                                }
                            }
                            else if (beloebFelt.Konteret == null)
                            {
                                if (("0" != beloebFelt.Rettet) && ("0,00" != beloebFelt.Rettet) && (Const.StrNej != beloebFelt.Rettet) && beloebFelt.FeltNummer != "Skift")
                                {
                                    setIndberet = true;
                                }
                            }
                        }
                        else if (beloebFelt.Rettet != null && beloebFelt.Rettet == "0" && beloebFelt.Konteret != null && beloebFelt.Konteret != beloebFelt.Rettet)
                        {
                            setIndberet = true;
                        }
                        else if (beloebFelt.Rettet != null && beloebFelt.Konteret == null && !(new[] { "", "0", Const.StrNej }.Contains(beloebFelt.Rettet)))
                        {
                            setIndberet = true;
                        }

                        if (setIndberet)
                        {
                            felt.Indberet = true;
                        }

                    }

                    // Runs for every amount field, locked or not: a reported 129 or 130 stays
                    // reported only if at least one listed field holds a nonzero number.
                    if (felt.FeltNummer == "129" && felt.Indberet == true ||
                        felt.FeltNummer == "130" && felt.Indberet == true
                    )
                    {
                        if (felt.Indberet == true)
                        {
                            var ikkePositivHusstandsformue = false;
                            BeloebFelt tempField = null;
                            string[] feltNumre = {"221", "435", "473", "237", "246", "488", "440", "445", "432", "434", "280"};
                            foreach (string t in feltNumre)
                            {
                                if (ikkePositivHusstandsformue)
                                {
                                    continue;
                                }
                                tempField = FindBeloebFelt( t );
                                if (tempField != null)
                                {
                                    if (!string.IsNullOrEmpty(tempField.Rettet) && Convert.ToDouble(tempField.Rettet) != 0)
                                    {
                                        ikkePositivHusstandsformue = true;
                                    }
                                }
                            }
                            if (!ikkePositivHusstandsformue)
                            {
                                felt.Indberet = false;
                            }
                        }
                    }
                }
            }
        }

        public BeloebFelt FindBeloebFelt(string id)
        {
            // Returns the first field with this number, or null; the cast throws if that first
            // match is not a BeloebFelt.
            return (BeloebFelt)this.Felter.FirstOrDefault(felt => felt.FeltNummer == id);
        }

        public void SetIkkeRelevant()
        {
            foreach (var felt in this.Felter)
            {
                if (felt is BeloebFelt)
                {
                    var beloebFelt = (BeloebFelt) felt;
                    // Locks as not relevant any amount field outside the data XML, and any field
                    // in it that has no Konteret and a Rettet of "0", "0,00" or empty.
                    if (!beloebFelt.InDataXml || (beloebFelt.InDataXml && beloebFelt.Konteret == null && beloebFelt.Rettet == "0" ||
                      (beloebFelt.InDataXml && beloebFelt.Konteret == null && beloebFelt.Rettet == "0,00") ||
                      (beloebFelt.InDataXml && beloebFelt.Konteret == null && beloebFelt.Rettet == "")))
                    {
                        beloebFelt.Indberet = false;
                        beloebFelt.Note = Const.StrIkkeRelevant;
                        beloebFelt.Laast = true;
                    }
                }
            }
        }

        public void SetIkkeMulig()
        {
            foreach (var felt in this.Felter)
            {
                if (felt is BeloebFelt)
                {
                    var beloebFelt = (BeloebFelt) felt;
                    // Locks fields the web service cannot take, overwriting any note set earlier.
                    if (!beloebFelt.InRenmeLiaWebservice)
                    {
                        beloebFelt.Indberet = false;
                        beloebFelt.Note = Const.StrIkkeMulig;
                        beloebFelt.Laast = true;
                    }
                }
            }
        }

        /// <summary>
        /// Bulk switch that skips locked fields, fields not open for editing and fields outside the
        /// data XML.
        /// </summary>
        public void SetIndberet(bool value)
        {
            foreach (var felt in this.Felter)
            {
                if (felt is BeloebFelt && !felt.Laast)
                {
                    var beloebFelt = (BeloebFelt) felt;
                    if (beloebFelt.IsOpenForEditing && beloebFelt.InDataXml)
                    {
                        beloebFelt.Indberet = value;
                    }
                }
            }
        }
    }
}
