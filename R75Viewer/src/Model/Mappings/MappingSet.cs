using System.Collections.Generic;

namespace R75Viewer.Model.Mappings
{
    /// <summary>
    /// The map's target fields for one index and qualifier.
    /// </summary>
    public class MappingSet
    {
        public MappingSet(string indeks, string kvalifikator, List<Mapping> mappings)
        {
            Indeks = indeks;
            Kvalifikator = kvalifikator;
            Mappings = mappings;
        }

        public string Indeks { get; private set; }

        public string Kvalifikator { get; private set; }

        public List<Mapping> Mappings { get; private set; }
    }
}
