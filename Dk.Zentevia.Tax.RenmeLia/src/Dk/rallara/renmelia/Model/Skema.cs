using System;
using System.Collections.Generic;
using System.Linq;
using dk.rallara.renmelia.Model.Felter;

namespace dk.rallara.renmelia.Model
{
    /// <summary>
    /// Base for a form: Felter holds every field in form order, and the rules below act only on the
    /// BeloebFelt ones.
    /// </summary>
    public abstract class Skema
    {
        public List<Felt> Felter { get; protected set; }

        /// <summary>
        /// Builds a new list on every read, so adding to it does not change Felter.
        /// </summary>
        public List<BeloebFelt> BeloebFelter
        {
            get
            {
                var liste = new List<BeloebFelt>();

                foreach (var item in Felter)
                {
                    if (item is BeloebFelt)
                    {
                        liste.Add((BeloebFelt)item);
                    }
                }
                return liste;
            }
        }

        protected Skema()
        {
            Felter = new List<Felt>();
        }

        /// <summary>
        /// Tæller alle felter som skal indberettes.
        /// Bruges til test hver gang et felt checkes ind og til at vise antal felter der skal indberettes.
        /// </summary>
        /// <returns>Antal felter</returns>
        public int CountFelterToIndberet()
        {
            int result = 0;
            foreach (var item in Felter)
            {
                if (item is BeloebFelt)
                {
                    var bf = (BeloebFelt)item;
                    if (bf.Indberet)
                    {
                        if (!(new string[] { "460b", "460cpr", "485type" }).Contains(bf.FeltNummer))
                        {
                            result++;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Indikerer om der er noget der skal indberettes
        /// </summary>
        /// <returns>True or False</returns>
        public bool NogetAtIndberette()
        {
            var result = false;
            foreach (var item in Felter)
            {
                if (item is BeloebFelt && ((BeloebFelt)item).Indberet)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Hides tempFelt unless remove is false. If its value equals laasCheck, clears InDataXml
        /// on the listed fields, which SetIkkeRelevant then locks.
        /// </summary>
        protected void SetEditInDataXml(string tempFelt, string laasCheck, string[] felter, bool remove = true)
        {
            BeloebFelt felt = FindBeloebFelt(tempFelt);
            if (felt != null)
            {
                felt.Show = !remove;
                var indikatorFelt = felt.Rettet == laasCheck;
                if (indikatorFelt)
                {
                    foreach (var item in felter)
                    {
                        var bF = FindBeloebFelt(item);
                        if (bF != null)
                        {
                            bF.InDataXml = false;
                        }
                    }
                }
            }
        }

        protected void SetHardcodeIndberettet(string tempFelt)
        {
            BeloebFelt felt = FindBeloebFelt(tempFelt);
            if (felt != null)
            {
                felt.Indberet = true;
            }
        }

        /// <summary>
        /// Set default to "indberet = true"
        /// </summary>
        public void SetDefaultIndberet()
        {
            bool tempIndberet;

            // Var den dataudfyldte sel i år af RenmeLia reproudceret
            var hasDataUdfyldt = FindBeloebFelt("184");

            // Y184 felt er override af disse satsindikatorfelter i skemadata
            BeloebFelt felt;
            foreach (var item in Felter)
            {
                if (item is BeloebFelt)
                {
                    felt = (BeloebFelt)item;
                    tempIndberet = false;

                    if (!felt.Laast && !felt.Indberet)
                    {
                        // Set all DataXml Data to indberet if not marked as no DataUdfyldteSEL
                        if (hasDataUdfyldt != null && hasDataUdfyldt.Rettet == "1" && felt.FeltNummer == "984")
                        {
                            // Virksomhedsbil 
                            tempIndberet = true;
                        }
                        else if (!string.IsNullOrEmpty(felt.Rettet) && felt.InDataXml)
                        {
                            // Fields from DataXML and already has a value
                            if (felt.Konteret != null && felt.Konteret != felt.Rettet)
                            {
                                tempIndberet = true;
                            }
                            else if (felt.Konteret == null && "0" != felt.Rettet && Const.StrNej != felt.Rettet && felt.FeltNummer != "Skift")
                            {
                                // Sat til indberet hvis værdien ikke er 0
                                tempIndberet = true;
                            }
                        }
                        else if (felt.Rettet != null && felt.Rettet == "0" && felt.Konteret != null && felt.Konteret != felt.Rettet)
                        {
                            tempIndberet = true;
                        }
                        // Felter hvor dataudfyldte er null og value ikke kan være 0
                        else if (felt.Rettet != null && felt.Konteret == null)
                        {
                            if (!(new string[] { "", "0", Const.StrNej }).Contains(felt.Rettet))
                            {
                                // *And not being  0,""
                                // *(Already sat to default false)
                                tempIndberet = true;
                            }
                        }

                        //Set the indberet flag
                        if (tempIndberet)
                        {
                            felt.Indberet = true;
                        }
                    }

                    if (felt.FeltNummer == "129" && felt.Indberet || felt.FeltNummer == "130" && felt.Indberet)
                    {
                        var emptyFieldFound = false;
                        BeloebFelt bf = null;
                        string[] mandatoryFelter = new string[] { "221", "435", "473", "237", "246", "488", "440", "445", "432", "434", "280" };
                        for (int j = 0; !emptyFieldFound && j < mandatoryFelter.Length; j++)
                        {
                            bf = FindBeloebFelt(mandatoryFelter[j]);
                            if (bf != null)
                            {
                                double vaerdi;
                                if (double.TryParse(bf.Rettet, out vaerdi) && vaerdi != 0)
                                {
                                    emptyFieldFound = true;
                                }
                            }
                        }
                        if (emptyFieldFound == false)
                        {
                            felt.Indberet = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no field matches. The cast throws if the matching field is a Felt that
        /// is not a BeloebFelt.
        /// </summary>
        public BeloebFelt FindBeloebFelt(string id)
        {
            Felt result = Felter.FirstOrDefault(felt => felt.FeltNummer == id);
            return (BeloebFelt)result;
        }

        /// <summary>
        /// Locks and unreports every field not from DataXml, and every DataXml field with no
        /// Konteret whose value is "0" or "".
        /// </summary>
        public void SetIkkeRelevant()
        {
            foreach(var item in Felter) {
                if(item is BeloebFelt) {
                    var tempBf = (BeloebFelt)item;
                    // Er feltet ikke med i data ..
                    if(!tempBf.InDataXml
                                || (tempBf.InDataXml && tempBf.Konteret == null && tempBf.Rettet == "0")
                                || (tempBf.InDataXml && tempBf.Konteret == null && tempBf.Rettet == "")) {
                        tempBf.Indberet = false;
                        tempBf.Note = Const.StrIkkeRelevant;
                        tempBf.Laast = true;
                    }
                }
            }
        }

        /// <summary>
        /// Set all fields to indberetning. If value = false then valuises not othervise are cleared
        /// But if the value is true, then the field must be VISIBLE and NOT laast to be set to true
        /// </summary>
        /// <param name="value"></param>
        public void SetIndberet(bool value)
        {
            // Runs first so that fields that are not relevant are locked before value is applied;
            // locked fields are never changed.
            SetIkkeRelevant();
            foreach (var item in Felter) {
                if (item is BeloebFelt && !item.Laast) {
                    BeloebFelt felt = (BeloebFelt)item;
                    if(felt.IsOpenForEditing && felt.InDataXml){
                        felt.Indberet = value;
                    }
                }
            }
        }
    }
}
