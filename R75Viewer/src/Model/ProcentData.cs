/*
 * Holds a percentage entry, exported without a factor, in invariant culture with a point as the
 * decimal separator.
 */
using System.Globalization;

namespace R75Viewer.Model
{
    public class ProcentData : DataElement
    {
        public decimal Procent { get; internal set; }

        public bool NotMapped
        {
            get { return DontMap; }
        }

        public override string Value
        {
            get { return Procent.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
