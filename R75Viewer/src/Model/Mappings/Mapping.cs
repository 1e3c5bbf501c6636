using System.Collections.Generic;

namespace R75Viewer.Model.Mappings
{
    /// <summary>
    /// A target field for an index and qualifier. With rules it fits only when every rule holds.
    /// </summary>
    public class Mapping
    {
        public Mapping(string felt, List<Rule> rules)
        {
            Felt = felt;
            Rules = rules;
        }

        public string Felt { get; private set; }

        public List<Rule> Rules { get; private set; }
    }

    /// <summary>
    /// Holds when the element's structure has an element with this qualifier and this value.
    /// </summary>
    public class Rule
    {
        public Rule(string kvalifikator, string vaerdi)
        {
            Kvalifikator = kvalifikator;
            Vaerdi = vaerdi;
        }

        public string Kvalifikator { get; private set; }

        public string Vaerdi { get; private set; }
    }
}
