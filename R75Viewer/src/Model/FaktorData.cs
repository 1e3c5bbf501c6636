using System.Xml.Linq;

namespace R75Viewer.Model
{
    /// <summary>
    /// An entry whose value is exported after a factor (amounts and quantities); the factor is
    /// kept in the state file.
    /// </summary>
    public abstract class FaktorData : DataElement
    {
        private decimal factor = 1m;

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
