using System.Collections.Generic;
using System.Linq;
using Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent;

namespace R75Viewer.Model
{
    /// <summary>
    /// The answer's head: its error items (FejlStruktur).
    /// </summary>
    public class Svar
    {
        private readonly List<FejlStrukturType> fejl;

        internal Svar(object[] svarStruktur)
        {
            fejl = (svarStruktur ?? new object[0]).OfType<FejlStrukturType>().ToList();
        }

        public bool HasError
        {
            get { return fejl.Count > 0; }
        }

        /// <summary>
        /// One line per error: its identifier and text.
        /// </summary>
        public string GetErrorMessage()
        {
            return string.Join("\r\n", fejl.Select(f => f.FejlIdentifikator + " " + f.FejlTekst));
        }
    }
}
