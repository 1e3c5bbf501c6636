/*
 * Holds a period entry, which can carry a start date, an end date and a duration, and exports
 * whichever of them are present as one text.
 */
using System;
using System.Collections.Generic;

namespace R75Viewer.Model
{
    public class PeriodeData : DataElement
    {
        public DateTime? StartDato { get; internal set; }

        public DateTime? SlutDato { get; internal set; }

        public string Varighed { get; internal set; }

        public bool NotMapped
        {
            get { return DontMap; }
        }

        public override string Value
        {
            // Export goes through ToString, so a period with no dates and no duration exports ""
            // and counts as empty.
            get { return ToString(); }
        }

        /// <summary>
        /// The period's parts that are present, e.g. "01-01-2020 - 31-12-2020".
        /// </summary>
        public override string ToString()
        {
            List<string> dele = new List<string>();
            if (StartDato.HasValue)
                dele.Add(StartDato.Value.ToString("dd-MM-yyyy"));
            if (SlutDato.HasValue)
                dele.Add(SlutDato.Value.ToString("dd-MM-yyyy"));
            // The duration follows the dates, so a period with only a duration exports just that
            // text.
            if (!string.IsNullOrEmpty(Varighed))
                dele.Add(Varighed);
            return string.Join(" - ", dele);
        }
    }
}
