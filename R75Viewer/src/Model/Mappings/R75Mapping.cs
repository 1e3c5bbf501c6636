using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using R75Viewer.Model.Felter;

namespace R75Viewer.Model.Mappings
{
    /// <summary>
    /// The -map file: the calling program's screens and fields (the catalogue, which becomes
    /// FeltManager.Current) and, per index and qualifier, the fields a value can go to.
    /// </summary>
    public class R75Mapping
    {
        private readonly List<MappingSet> mappingSets;

        public R75Mapping(string path)
        {
            XElement root = XDocument.Load(path).Root;

            FeltManager.Current = new FeltManager(root.Elements("Screen").Select(s => new Screen(
                (string)s.Attribute("Name"),
                (string)s.Attribute("ShortName"),
                s.Elements("Felt").Select(f => new Felt((string)f.Attribute("ID"), (string)f.Attribute("Description"))).ToList())).ToList());

            mappingSets = root.Elements("MappingSet").Select(s => new MappingSet(
                (string)s.Attribute("Indeks"),
                (string)s.Attribute("Kvalifikator"),
                s.Elements("Mapping").Select(m => new Mapping(
                    (string)m.Attribute("Felt"),
                    m.Elements("Rule").Select(r => new Rule((string)r.Attribute("Kvalifikator"), (string)r.Attribute("Vaerdi"))).ToList())).ToList())).ToList();
        }

        /// <summary>
        /// Gives the element its mapping set, the fields valid by rule and the suggested field: the
        /// fields whose rules hold, else the fields without rules; one field is certain (2), several
        /// uncertain (1, the first is suggested), none 0.
        /// </summary>
        internal void Map(DataElement element, IEnumerable<DataElement> struktur)
        {
            MappingSet set = mappingSets.FirstOrDefault(s => s.Indeks == element.IndeksKode && s.Kvalifikator == element.KvalifikatorKode);
            element.MappingSet = set;
            if (set == null)
                return;

            element.ValidByRule.AddRange(set.Mappings
                .Where(m => m.Rules.Any() && m.Rules.All(r => struktur.Any(e => e.KvalifikatorKode == r.Kvalifikator && e.Value == r.Vaerdi)))
                .Select(m => m.Felt));

            List<string> felter = element.ValidByRule.Count > 0
                ? element.ValidByRule
                : set.Mappings.Where(m => !m.Rules.Any()).Select(m => m.Felt).ToList();

            element.RawCertainty = felter.Count == 0 ? 0 : felter.Count == 1 ? 2 : 1;
            element.FeltOrig = felter.FirstOrDefault() ?? "";
            element.Felt = element.FeltOrig;
        }
    }
}
