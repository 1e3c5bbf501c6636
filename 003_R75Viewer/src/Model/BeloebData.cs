using System;
using System.Globalization;
using System.Xml.Linq;

namespace R75Viewer.Model
{
    public class BeloebData : DataElement
    {
        private decimal factor = 1m;

        public string ValutaKode { get; internal set; }

        public decimal Beloeb { get; internal set; }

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

        /// <summary>
        /// The amount after the factor in whole units, as the row shows it.
        /// </summary>
        public override string Value
        {
            get { return Math.Round(Factor * Beloeb, 0, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture); }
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
