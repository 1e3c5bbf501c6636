using System.Globalization;
using System.Xml.Linq;

namespace R75Viewer.Model
{
    public class KvantumData : DataElement
    {
        private decimal factor = 1m;

        public string EnhedKode { get; internal set; }

        public decimal Maal { get; internal set; }

        public decimal Factor
        {
            get { return factor; }
            set
            {
                if (factor != value)
                {
                    factor = value;
                    OnChanged("Factor");
                }
            }
        }

        public bool NotMapped
        {
            get { return DontMap; }
        }

        public override string Value
        {
            get { return (Factor * Maal).ToString(CultureInfo.InvariantCulture); }
        }

        internal override XElement SaveState()
        {
            XElement state = base.SaveState();
            state.Add(new XAttribute("Factor", Factor));
            return state;
        }

        internal override void LoadState(XElement state)
        {
            base.LoadState(state);
            Factor = (decimal)state.Attribute("Factor");
        }
    }
}
