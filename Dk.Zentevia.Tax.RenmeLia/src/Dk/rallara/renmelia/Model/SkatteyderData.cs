/*
 * Holds one person's data as a Selvangivelse plus five lists of Virksomhed, Ejendom,
 * Servicefradrag, Renteudgift and Underholdsbidrag items, all created empty in the constructor.
 * Items enter only through the Add methods, which reject null. They are read back through the
 * enumerable properties or the Find methods, by list position, by a composite "id,number" key, or
 * by a caption resolved with ModelFunc. SetDefaultIndberet fans out to every held item, while
 * SetMustIndberet and RemoveMustIndberet touch only fields 460b and 460cpr of the Servicefradrag
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dk.rallara.renmelia.Model.Skemaer;

namespace dk.rallara.renmelia.Model
{
    public class SkatteyderData
    {
        /// <summary>
        /// Every list starts empty, so the Find methods on a fresh instance throw until items are
        /// added.
        /// </summary>
        public SkatteyderData()
        {
            Selvangivelse = new Selvangivelse();
            _virksomheder = new List<Virksomhed>();
            _ejendomme = new List<Ejendom>();
            _servicefradrag = new List<Servicefradrag>();
            _renteudgifter = new List<Renteudgift>();
            _underholdsbidrag = new List<Underholdsbidrag>();
        }
        
        /// <summary>
        /// Forces fields 460b and 460cpr of every Servicefradrag to be reported. Laast is cleared
        /// before Indberet is set and set again after, so each field ends locked with Indberet
        /// true. Fields with any other number are left alone.
        /// </summary>
        public void SetMustIndberet()
        {
            foreach (var felt in _servicefradrag)
            {
                foreach (var item in felt.BeloebFelter)
                {
                    if(item.FeltNummer=="460b")
                    {
                        item.Laast = false;
                        item.Indberet = true;
                        item.Laast = true;
                    }
                    else if (item.FeltNummer == "460cpr")
                    {
                        item.Laast = false;
                        item.Indberet = true;
                        item.Laast = true;
                    }
                }
            }
        }
        /// <summary>
        /// Walks the same fields as SetMustIndberet, unlocks them and sets Indberet to false, so
        /// after this call 460b and 460cpr are no longer reported and can be chosen again.
        /// </summary>
        public void RemoveMustIndberet()
        {
            foreach (var felt in _servicefradrag)
            {
                foreach (var item in felt.BeloebFelter)
                {
                    if (item.FeltNummer == "460b")
                    {
                        item.Laast = false;
                        item.Indberet = false;
                    }
                    else if (item.FeltNummer == "460cpr")
                    {
                        item.Laast = false;
                        item.Indberet = false;
                    }
                }
            }
        }
        /// <summary>
        /// Calls SetDefaultIndberet on the Selvangivelse first and then on each item, list by list,
        /// in the order virksomheder, ejendomme, servicefradrag, renteudgifter, underholdsbidrag;
        /// with empty lists only the Selvangivelse is touched.
        /// </summary>
        public void SetDefaultIndberet()
        {
            Selvangivelse.SetDefaultIndberet();
            foreach (var virksomhed in _virksomheder)
            {
                virksomhed.SetDefaultIndberet();
            }
            foreach (var ejendom in _ejendomme)
            {
                ejendom.SetDefaultIndberet();
            }
            foreach (var servicefradrag in _servicefradrag)
            {
                servicefradrag.SetDefaultIndberet();
            }
            foreach (var renteudgift in _renteudgifter)
            {
                renteudgift.SetDefaultIndberet();
            }
            foreach (var underholdsbidrag in _underholdsbidrag)
            {
                underholdsbidrag.SetDefaultIndberet();
            }
        }

        public string CPR { get; set; }
        public string Navn { get; set; }

        /// <summary>
        /// SeNummer is stored as "virkId,seNummer", so for virkId 3 and seNummer 100 the key is
        /// "3,100". Single throws InvalidOperationException when no item, or more than one,
        /// matches.
        /// </summary>
        public Virksomhed FindVirksomhedBySeNummer(string virkId, string seNummer)
        {
            return _virksomheder.Single(x => x.SeNummer.Equals(virkId + ',' + seNummer));
        }

        /// <summary>
        /// Positions follow the order in which items were added; an index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public Virksomhed FindVirksomhedByIdx(int idx)
        {
            return _virksomheder[idx];
        }

        public Underholdsbidrag FindUnderholdsbidragByIdx(int idx)
        {
            return _underholdsbidrag[idx];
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
        /// Builds the same "id,number" key from the caption, taking the id from
        /// ResolveIdFromCaption and the number from ResolveSeNummerFromCaption, and then needs
        /// exactly one match, as Single requires.
        /// </summary>
        public Virksomhed FindVirksomhedByHeader(string header)
        {
            string seNr = ModelFunc.ResolveSeNummerFromCaption(header);
            int feltNummer = ModelFunc.ResolveIdFromCaption(header);

            string id = Convert.ToString(feltNummer) + ',' + Convert.ToString(seNr);
            return _virksomheder.Single(x => x.SeNummer.Equals(id));
        }

        public Ejendom FindEjendomByHeader(string header)
        {
            string ejdNr = ModelFunc.ResolveSeNummerFromCaption(header);
            int feltNummer = ModelFunc.ResolveIdFromCaption(header);

            string id = Convert.ToString(feltNummer) + ',' + Convert.ToString(ejdNr);
            return _ejendomme.Single(x => x.EjendomsNummer.Equals(id));
        }

        /// <summary>
        /// Servicefradrag, Renteudgift and Underholdsbidrag are matched on the caption's id alone,
        /// converted to a string, so id 2 matches number "2".
        /// </summary>
        public Servicefradrag FindServicefradragByHeader(string header)
        {
            var sfNr = Convert.ToString(ModelFunc.ResolveIdFromCaption(header));
            return _servicefradrag.Single(x => x.ServicefradragNummer.Equals(sfNr));
        }

        public Renteudgift FindRenteudgiftByHeader(string header)
        {
            var sfNr = Convert.ToString(ModelFunc.ResolveIdFromCaption(header));
            return _renteudgifter.Single(x => x.RenteudgiftNummer.Equals(sfNr));
        }

        public Underholdsbidrag FindUnderholdsbidragByHeader(string header)
        {
            var sfNr = Convert.ToString(ModelFunc.ResolveIdFromCaption(header));
            return _underholdsbidrag.Single(x => x.UnderholdsbidragsNummer.Equals(sfNr));
        }
        
        /// <summary>
        /// Expects the full stored key, in the same "id,number" form that FindEjendomByHeader
        /// builds.
        /// </summary>
        public Ejendom FindEjendomBySeNummer(string ejdNummer)
        {
            return _ejendomme.Single(x => x.EjendomsNummer.Equals(ejdNummer));
        }

        public Ejendom FindEjendomByIdx(int idx)
        {
            return _ejendomme[idx];
        }

        public Selvangivelse Selvangivelse { get; private set; }

        /// <summary>
        /// Each Add throws InvalidOperationException on null instead of storing it. Duplicates are
        /// not checked, and a duplicate key later makes the Single lookups throw.
        /// </summary>
        public void AddVirksomhed(Virksomhed virksomhed)
        {
            if (virksomhed == null)
                throw new InvalidOperationException("VirksomhedsRegnskabsoplysninger == null");
            _virksomheder.Add(virksomhed);
        }

        public void AddEjendom(Ejendom ejendom)
        {
            if (ejendom == null)
                throw new InvalidOperationException("Ejendom == null");
            _ejendomme.Add(ejendom);
        }

        public void AddServicefradrag(Servicefradrag servicefradrag)
        {
            if (servicefradrag == null)
                throw new InvalidOperationException("Servicefradrag == null");
            _servicefradrag.Add(servicefradrag);
        }

        public void AddRenteudgift(Renteudgift renteudgift)
        {
            if (renteudgift == null)
                throw new InvalidOperationException("Renteudgift == null");
            _renteudgifter.Add(renteudgift);
        }

        public void AddUnderholdsbidrag(Underholdsbidrag underholdsbidrag)
        {
            if (underholdsbidrag == null)
                throw new InvalidOperationException("Underholdsbidrag == null");
            _underholdsbidrag.Add(underholdsbidrag);
        }

        /// <summary>
        /// Returns the backing list itself, not a copy: items added later show up in it, and adding
        /// while a caller is enumerating makes that enumeration throw InvalidOperationException.
        /// </summary>
        public IEnumerable<Virksomhed> Virksomheder
        {
            get { return _virksomheder; }
        }

        public IEnumerable<Ejendom> Ejendomme
        {
            get { return _ejendomme; }
        }

        public IEnumerable<Servicefradrag> Servicefradrag
        {
            get { return _servicefradrag; }
        }

        public IEnumerable<Renteudgift> Renteudgifter
        {
            get { return _renteudgifter; }
        }

        public IEnumerable<Underholdsbidrag> Underholdsbidrag
        {
            get { return _underholdsbidrag; }
        }

        /// <summary>
        /// Readonly references set once in the constructor; the lists themselves grow only through
        /// the Add methods.
        /// </summary>
        private readonly List<Virksomhed> _virksomheder;
        private readonly List<Ejendom> _ejendomme;
        private readonly List<Servicefradrag> _servicefradrag;
        private readonly List<Renteudgift> _renteudgifter;
        private readonly List<Underholdsbidrag> _underholdsbidrag;
    }
}
