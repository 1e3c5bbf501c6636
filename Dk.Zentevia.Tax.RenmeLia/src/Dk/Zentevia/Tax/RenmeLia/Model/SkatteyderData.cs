/*
 * Holds one taxpayer's data: a Selvangivelse, a root SkemaViewModel and seven lists of sub-records
 * that callers fill through the Add methods. Callers then find records by list position or by a
 * key rebuilt from a header caption through ModelFunc. Bulk methods pass one call on to the
 * Selvangivelse and to a fixed set of lists, which differs from method to method. Valider and
 * Warning check the collected data before reporting and return an empty string when there is
 * nothing to say.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    public class SkatteyderData
    {
        /// <summary>
        /// The root view model is given a reference back to this instance in the constructor; the
        /// setter can swap it later without touching the lists.
        /// </summary>
        private SkemaViewModel _root;
        private ShowVisibility _showVisibility;
        /// <summary>
        /// The lists are created once in the constructor and only grow here; nothing in this class
        /// removes or reorders entries, so an index stays valid once it is handed out.
        /// </summary>
        private readonly List<Virksomhed> _virksomheder;
        private readonly List<Ejendom> _ejendomme;
        private readonly List<Servicefradrag> _servicefradrag;
        private readonly List<Renteudgift> _renteudgifter;
        private readonly List<Underholdsbidrag> _underholdsbidrag;
        private readonly List<UdenlandskIndkomstFradrag> _udenlandskIndkFra;
        private readonly List<UdenlandskVirksomhed> _udenlandskVirksomhed;

        public SkemaViewModel Root
        {
            get { return _root; }
            set { _root = value; }
        }

        public Selvangivelse Selvangivelse { get; private set; }

        public ShowVisibility Visibility
        {
            get { return _showVisibility; }
            set { _showVisibility = value; }
        }

        public SkatteyderData()
        {
            // The view model receives this object while it is still being constructed, before the
            // lists below exist.
            _root = new SkemaViewModel(new SkemaNavn("New", false), this);
            Selvangivelse = new Selvangivelse();

            Visibility = ShowVisibility.OnlyRenmeLiaData;

            _virksomheder = new List<Virksomhed>();
            _ejendomme = new List<Ejendom>();
            _servicefradrag = new List<Servicefradrag>();
            _renteudgifter = new List<Renteudgift>();
            _underholdsbidrag = new List<Underholdsbidrag>();
            _udenlandskIndkFra = new List<UdenlandskIndkomstFradrag>();
            _udenlandskVirksomhed = new List<UdenlandskVirksomhed>(); 
        }

        /// <summary>
        /// For every Servicefradrag, fields 460b and 460cpr are unlocked, marked for reporting and
        /// locked again, so both end up reported and locked; other fields are left as they are.
        /// </summary>
        public void SetMustIndberet()
        {
            foreach (var sf in _servicefradrag)
            {
                foreach (var bf in sf.BeloebFelter)
                {
                    if (bf.FeltNummer == "460b")
                    {
                        bf.Laast = false;
                        bf.Indberet = true;
                        bf.Laast = true;
                    }
                    else if (bf.FeltNummer == "460cpr")
                    {
                        bf.Laast = false;
                        bf.Indberet = true;
                        bf.Laast = true;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes SetMustIndberet for the same two fields, but leaves them unlocked rather than
        /// locking them again.
        /// </summary>
        public void RemoveMustIndberet()
        {
            foreach (var sf in _servicefradrag)
            {
                foreach (var bf in sf.BeloebFelter)
                {
                    if (bf.FeltNummer == "460b")
                    {
                        bf.Laast = false;
                        bf.Indberet = false;
                    }
                    else if (bf.FeltNummer == "460cpr")
                    {
                        bf.Laast = false;
                        bf.Indberet = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reaches the Selvangivelse and five lists; the two foreign lists are not passed this
        /// call.
        /// </summary>
        public void SetDefaultIndberet()
        {
            Selvangivelse.SetDefaultIndberet();
            _virksomheder.ForEach(x => x.SetDefaultIndberet());
            _ejendomme.ForEach(x => x.SetDefaultIndberet());
            _servicefradrag.ForEach(x => x.SetDefaultIndberet());
            _renteudgifter.ForEach(x => x.SetDefaultIndberet());
            _underholdsbidrag.ForEach(x => x.SetDefaultIndberet());
        }

        /// <summary>
        /// Reaches the Selvangivelse and six lists; the foreign business list is left out.
        /// </summary>
        public void SetIkkeRelevant()
        {
            Selvangivelse.SetIkkeRelevant();
            _virksomheder.ForEach(x => x.SetIkkeRelevant());
            // Only non-Danish properties are marked not relevant; Danish properties keep their
            // state.
            foreach (var x in _ejendomme)
                if (!x.Dansk) x.SetIkkeRelevant();
            _servicefradrag.ForEach(x => x.SetIkkeRelevant());
            _renteudgifter.ForEach(x => x.SetIkkeRelevant());
            _underholdsbidrag.ForEach(x => x.SetIkkeRelevant());
            _udenlandskIndkFra.ForEach(x => x.SetIkkeRelevant());
        }

        public string CPR { get; set; }

        public string Navn { get; set; }

        /// <summary>
        /// The stored key has the form "virkId,seNummer", so virkId "1" and seNummer "12345678"
        /// match "1,12345678"; Single throws when no business or more than one business has that
        /// key.
        /// </summary>
        public Virksomhed FindVirksomhedBySeNummer(string virkId, string seNummer)
        {
            return _virksomheder.Single(x => x.SeNummer.Equals(virkId + "," + seNummer));
        }

        /// <summary>
        /// The index lookups read the list directly and throw ArgumentOutOfRangeException for a
        /// negative index or one past the end.
        /// </summary>
        public Virksomhed FindVirksomhedByIdx(int idx)
        {
            return _virksomheder[idx];
        }

        public Underholdsbidrag FindUnderholdsbidragByIdx(int idx)
        {
            return _underholdsbidrag[idx];
        }

        public UdenlandskIndkomstFradrag FindUdenlandskIndkFraByIdx(int idx)
        {
            return _udenlandskIndkFra[idx];
        }

        public Renteudgift FindRenteudgiftByIdx(int idx)
        {
            return _renteudgifter[idx];
        }

        public Servicefradrag FindServicefradragByIdx(int idx)
        {
            return _servicefradrag[idx];
        }

        /// <summary>
        /// Rebuilds the same "type,number" key that FindVirksomhedBySeNummer expects, taking the
        /// type from the caption via ResolveIdFromCaption with argument 1 and the number via
        /// ResolveSeNummerFromCaption.
        /// </summary>
        public Virksomhed FindVirksomhedByHeader(string header)
        {
            var seNummer = ModelFunc.ResolveSeNummerFromCaption(header);
            var registreringsType = ModelFunc.ResolveIdFromCaption(header, 1);

            var id = Convert.ToString(registreringsType) + "," + Convert.ToString(seNummer);
            return _virksomheder.Single(x => x.SeNummer.Equals(id));
        }

        /// <summary>
        /// Uses the same composite caption key as FindVirksomhedByHeader, but matches it against
        /// EjendomsNummer.
        /// </summary>
        public Ejendom FindEjendomByHeader(string header)
        {
            var seNummer = ModelFunc.ResolveSeNummerFromCaption(header);
            var registreringsType = ModelFunc.ResolveIdFromCaption(header, 1);

            var id = Convert.ToString(registreringsType) + "," + Convert.ToString(seNummer);
            return _ejendomme.Single(x => x.EjendomsNummer.Equals(id));
        }

        /// <summary>
        /// Only the id part of the caption is used here, with no type prefix, and the match is an
        /// exact string comparison with ServicefradragNummer.
        /// </summary>
        public Servicefradrag FindServicefradragByHeader(string header)
        {
            var sfNummer = Convert.ToString(ModelFunc.ResolveIdFromCaption(header, 1));
            return _servicefradrag.Single(x => x.ServicefradragNummer.Equals(sfNummer));
        }

        public Renteudgift FindRenteudgiftByHeader(string header)
        {
            var sfNummer = Convert.ToString(ModelFunc.ResolveIdFromCaption(header, 1));
            return _renteudgifter.Single(x => x.RenteudgiftNummer.Equals(sfNummer));
        }

        public Underholdsbidrag FindUnderholdsbidragByHeader(string header)
        {
            var sfNummer = Convert.ToString(ModelFunc.ResolveIdFromCaption(header, 1));
            return _underholdsbidrag.Single(x => x.UnderholdsbidragsNummer.Equals(sfNummer));
        }

        public UdenlandskIndkomstFradrag FindUdenlandskIndkomstFradragByHeader(string header)
        {
            // Passes 4 to ResolveIdFromCaption, where the other single-key lookups pass 1 or 2.
            var sfNummer = Convert.ToString(ModelFunc.ResolveIdFromCaption(header, 4));
            return _udenlandskIndkFra.Single(x => x.UdenlandskIndkomstFradragNummer.Equals(sfNummer));
        }
        
        public UdenlandskVirksomhed FindUdenlandskVirksomhedByHeader(string header)
        {
            var sfNummer = Convert.ToString(ModelFunc.ResolveIdFromCaption(header, 2));
            return _udenlandskVirksomhed.Single(x => x.UdenlandskVirksomhedNummer.Equals(sfNummer));
        }

        /// <summary>
        /// Despite its name, this matches the full EjendomsNummer, so the caller must pass the
        /// complete composite key.
        /// </summary>
        public Ejendom FindEjendomBySeNummer(string ejdNummer)
        {
            return _ejendomme.Single(x => x.EjendomsNummer.Equals(ejdNummer));
        }

        public Ejendom FindEjendomByIdx(int idx)
        {
            return _ejendomme[idx];
        }

        /// <summary>
        /// Null is rejected, but duplicate keys are not checked, so a later Single lookup on a
        /// repeated key throws.
        /// </summary>
        public void AddVirksomhed(Virksomhed virksomhed)
        {
            if (virksomhed == null) throw new InvalidOperationException("VirksomhedsRegnskabsoplysninger == null");
            _virksomheder.Add(virksomhed);
        }

        public void AddEjendom(Ejendom ejendom)
        {
            if (ejendom == null) throw new InvalidOperationException("Ejendom == null");
            _ejendomme.Add(ejendom);
        }

        public void AddServicefradrag(Servicefradrag servicefradrag)
        {
            if (servicefradrag == null) throw new InvalidOperationException("Servicefradrag == null");
            _servicefradrag.Add(servicefradrag);
        }

        public void AddRenteudgift(Renteudgift renteudgift)
        {
            if (renteudgift == null) throw new InvalidOperationException("Renteudgift == null");
            _renteudgifter.Add(renteudgift);
        }

        public void AddUnderholdsbidrag(Underholdsbidrag underholdsbidrag)
        {
            if (underholdsbidrag == null) throw new InvalidOperationException("Underholdsbidrag == null");
            _underholdsbidrag.Add(underholdsbidrag);
        }

        public void AddUdenlandskIndkomstFradrag(UdenlandskIndkomstFradrag udenlandskIndkomstFradrag)
        {
            if (udenlandskIndkomstFradrag == null) throw new InvalidOperationException("UdenlandskIndkomstFradrag == null");
            _udenlandskIndkFra.Add(udenlandskIndkomstFradrag);
        }

        public void AddUdenlandskVirksomhed(UdenlandskVirksomhed udenlandskVirksomhed)
        {
            if (udenlandskVirksomhed == null) throw new InvalidOperationException("UdenlandskVirksomhed == null");
            _udenlandskVirksomhed.Add(udenlandskVirksomhed);
        }

        /// <summary>
        /// These are live views of the private lists, so records added later show up in them; the
        /// two foreign lists have no such property.
        /// </summary>
        public IEnumerable<Virksomhed> Virksomheder {get {return _virksomheder;}}
        public IEnumerable<Ejendom> Ejendomme { get { return _ejendomme; } }
        public IEnumerable<Servicefradrag> Servicefradrag { get { return _servicefradrag; } }
        public IEnumerable<Renteudgift> Renteudgifter { get { return _renteudgifter; } }
        public IEnumerable<Underholdsbidrag> Underholdsbidrag { get { return _underholdsbidrag; } }

        /// <summary>
        /// Returns an empty string when the data is valid, otherwise one error message; the
        /// duplicate-number check runs first, then each servicefradrag, then each underholdsbidrag.
        /// </summary>
        public string Valider()
        {
            var error = string.Empty;
            string taskCvr;
            var virkCvrNrLst = new List<string>();
            
            foreach(var virk in _virksomheder)
            {
                // Only businesses with at least one field marked for reporting take part in the
                // duplicate check.
                if (virk.CountFelterToIndberet() > 0)
                {
                    var felt = virk.FindBeloebFelt("602");
                    if (felt != null)
                    {
                        // Spaces are removed before comparing, so "12 34 56 78" and "12345678"
                        // count as the same number.
                        taskCvr = felt.Rettet.Replace(" ", string.Empty);
                        // Values exactly 10 characters long are neither checked nor recorded, so
                        // repeats of such values never produce this error.
                        if (taskCvr.Length != 10)
                        {
                            // This loop does not stop on a match, so when several numbers repeat,
                            // the message names the last one found.
                            if (virkCvrNrLst.Contains(taskCvr))
                                error = "Det er ikke muligt at indberette flere sæt af virksomhedens regnskabsoplysninger med samme CVR-nummer (" + taskCvr + ")." + Environment.NewLine + Environment.NewLine +
                                        "Er det ene forkert? Hvis virksomheden ikke har noget CVR-nummer skal CPR-nummer benyttes i stedet for." + Environment.NewLine + Environment.NewLine +
                                        "Fravælg en/flere virksomhed(er), eller luk RenmeLia og foretag ændringen i Skat Nova.";

                            // A number is added again even if it is already present; Contains only
                            // needs one copy.
                            virkCvrNrLst.Add(taskCvr);
                        }
                    }
                }
                
            }

            var i = 0;
            // Any error found above, or in an earlier entry, ends the loop, so only the first
            // failing servicefradrag is reported.
            while (error == string.Empty && i < _servicefradrag.Count)
            {
                error = _servicefradrag[i].Valider();

                if (error != string.Empty)
                    error = string.Format(error, Convert.ToString(i + 1));

                i++;
            }

            // The counter is reset and this loop runs only if no error was found so far.
            i = 0;
            while (error == string.Empty && i < _underholdsbidrag.Count)
            {
                error = _underholdsbidrag[i].Valider();

                if (error != string.Empty)
                    error = string.Format(error, Convert.ToString(i + 1));

                i++;
            }

            return error;
        }

        /// <summary>
        /// Returns a question for the user when field 221 or 435 holds a result but no business is
        /// set to be reported; otherwise it returns an empty string.
        /// </summary>
        public string Warning()
        {
            var warning = string.Empty;

            var felt = Selvangivelse.FindBeloebFelt("221");
            var felt2 = Selvangivelse.FindBeloebFelt("435");

            // The test compares Rettet with the exact text "0", so any other text, including an
            // empty string, counts as filled.
            if((felt != null && felt.Rettet != "0") || (felt2 != null && felt2.Rettet != "0"))
            {
                var virksomhederToIndberet = 0;
                foreach (var virk in _virksomheder)
                {
                    if (virk.CountFelterToIndberet() > 0)
                        virksomhederToIndberet++;
                }

                // One business with fields to report is enough to suppress the warning, whichever
                // fields those are.
                if (virksomhederToIndberet == 0)
                    warning = "Obs: Felt 221 og/eller 435 er udfyldt med et virksomhedsresultat, men virksomhedens regnskabsoplysninger mangler. " +
                              "Dem skal du også huske at indberette. Vil du indberette nu alligevel?";
            }
            

            return warning;
        }

    }
}
