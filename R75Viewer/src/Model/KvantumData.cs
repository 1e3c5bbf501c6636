/*
 * Holds a quantity entry: its unit code and its measure, which is exported multiplied by the
 * factor.
 */
using System.Globalization;

namespace R75Viewer.Model
{
    public class KvantumData : FaktorData
    {
        public string EnhedKode { get; internal set; }

        public decimal Maal { get; internal set; }

        public bool NotMapped
        {
            get { return DontMap; }
        }

        public override string Value
        {
            // Unlike an amount, the product is not rounded, so factor 1 and measure 2.5 export as
            // "2.5".
            get { return (Factor * Maal).ToString(CultureInfo.InvariantCulture); }
        }
    }
}
