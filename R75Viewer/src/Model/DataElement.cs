using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using R75Viewer.Model.Mappings;

namespace R75Viewer.Model
{
    public delegate void ChangedHandler(object sender, string property);

    /// <summary>
    /// One entry of a sequence's structure (an amount, identification, quantity, marking, period,
    /// percentage or reference) with the user's choice for it: chosen, target field, override,
    /// spec. The mapping gives the suggested field (FeltOrig), its certainty and the fields valid
    /// by rule.
    /// </summary>
    public abstract class DataElement
    {
        public event ChangedHandler Changed;

        private bool valgt;
        private string felt = "";
        private bool overrideWarning;
        private string spec = "";

        protected DataElement()
        {
            FeltOrig = "";
            ValidByRule = new List<string>();
        }

        internal string Key { get; set; }

        public string IndeksKode { get; internal set; }
        public string IndeksTekst { get; internal set; }
        public string KvalifikatorKode { get; internal set; }
        public string KvalifikatorTekst { get; internal set; }

        /// <summary>
        /// Position of the element's structure within its sequence.
        /// </summary>
        public int StrukturIndeks { get; internal set; }

        /// <summary>
        /// The value as it is exported: amounts and quantities after the factor.
        /// </summary>
        public abstract string Value { get; }

        public bool Valgt
        {
            get { return valgt; }
            set
            {
                if (valgt != value)
                {
                    valgt = value;
                    OnChanged("Valgt");
                }
            }
        }

        public string Felt
        {
            get { return felt; }
            set
            {
                if (felt != value)
                {
                    felt = value;
                    OnChanged("Felt");
                }
            }
        }

        /// <summary>
        /// The field the mapping suggests, "" when it suggests none.
        /// </summary>
        public string FeltOrig { get; internal set; }

        public bool OverrideWarning
        {
            get { return overrideWarning; }
            set
            {
                if (overrideWarning != value)
                {
                    overrideWarning = value;
                    OnChanged("OverrideWarning");
                }
            }
        }

        public string Spec
        {
            get { return spec; }
            set
            {
                if (spec != value)
                {
                    spec = value;
                    OnChanged("Spec");
                }
            }
        }

        /// <summary>
        /// 0: no suggestion, 1: several fields fit, 2: exactly one field fits.
        /// </summary>
        public int RawCertainty { get; internal set; }

        /// <summary>
        /// The mapping's certainty; a warning the user has overridden counts as certain.
        /// </summary>
        public int Certainty
        {
            get { return OverrideWarning ? 2 : RawCertainty; }
        }

        /// <summary>
        /// The map's entries for the element's index and qualifier, null when it has none.
        /// </summary>
        public MappingSet MappingSet { get; internal set; }

        /// <summary>
        /// The fields of the mappings whose rules hold for the element's structure.
        /// </summary>
        public List<string> ValidByRule { get; private set; }

        /// <summary>
        /// An index and qualifier the map lists with no field is not to be mapped.
        /// </summary>
        public bool DontMap
        {
            get { return MappingSet != null && !MappingSet.Mappings.Any(); }
        }

        public bool Hidden
        {
            get { return DontMap; }
        }

        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Value); }
        }

        // Neither the answer nor the map ties elements to each other or forces a field.
        public bool IsSlave
        {
            get { return false; }
        }

        public bool HasVisibleSlaves
        {
            get { return false; }
        }

        public bool IsMatcherElement
        {
            get { return false; }
        }

        public bool ForceFelt
        {
            get { return false; }
        }

        public void OnChanged(string property)
        {
            if (Changed != null)
            {
                Changed(this, property);
            }
        }

        internal virtual XElement SaveState()
        {
            return new XElement("Element",
                new XAttribute("Key", Key),
                new XAttribute("Valgt", Valgt),
                new XAttribute("Felt", Felt),
                new XAttribute("OverrideWarning", OverrideWarning),
                new XAttribute("Spec", Spec));
        }

        internal virtual void LoadState(XElement state)
        {
            Valgt = (bool)state.Attribute("Valgt");
            Felt = (string)state.Attribute("Felt");
            OverrideWarning = (bool)state.Attribute("OverrideWarning");
            Spec = (string)state.Attribute("Spec");
        }
    }
}
