using System;
using System.Globalization;

namespace R75Viewer.Model
{
    public class BeloebData : FaktorData
    {
        public string ValutaKode { get; internal set; }

        public decimal Beloeb { get; internal set; }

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
    }
}
