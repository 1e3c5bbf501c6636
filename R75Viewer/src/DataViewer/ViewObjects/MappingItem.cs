/*
 * Wraps a field id, taken from a Mapping or passed in directly, and looks up its screen name and
 * description through FeltManager.Current each time they are read.
 */
namespace R75Viewer.DataViewer.ViewObjects
{
    using R75Viewer.Model.Felter;
    using R75Viewer.Model.Mappings;

    public class MappingItem
    {
        private Mapping mapping;
        private string felt;

        public MappingItem(Mapping map)
        {
            this.mapping = map;
            this.felt = mapping.Felt;
        }

        /// <summary>
        /// Stores only the id and leaves the mapping field null.
        /// </summary>
        public MappingItem(string feltid)
        {
            this.felt = feltid;
        }

        /// <summary>
        /// Not cached, so the lookup runs on every read.
        /// </summary>
        public string ShortName 
        {
            get
            {
                return FeltManager.Current.GetFeltScreen(this.Felt);
            }
        }

        public string Felt
        {
            get
            {
                return felt;
            }
        }

        public string Description
        {
            get
            {
                return FeltManager.Current.GetFeltDescription(this.Felt);
            }
        }

    }
}
