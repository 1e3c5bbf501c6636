/*
 * Holds the master data of the person the answer is about. The properties are filled through
 * internal setters. The address is an ordered list of lines, created empty together with the
 * element.
 */
using System.Collections.Generic;

namespace R75Viewer.Model
{
    /// <summary>
    /// The person the answer is about: income year, name, CPR and address.
    /// </summary>
    public class StamdataIndholdElement : IndholdElement
    {
        public StamdataIndholdElement(R75Document document, string key, string tekst)
            : base(document, key, tekst)
        {
            Adresse = new Adresse();
        }

        public string AarIdentifikator { get; internal set; }

        public string PersonNavn { get; internal set; }

        public string Cpr { get; internal set; }

        public Adresse Adresse { get; private set; }
    }

    public class Adresse
    {
        public Adresse()
        {
            // Created up front, so callers can append lines without checking for null.
            AdresseLinjer = new List<string>();
        }

        public List<string> AdresseLinjer { get; private set; }
    }
}
