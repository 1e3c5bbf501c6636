namespace R75Viewer.Model
{
    /// <summary>
    /// What an identification shows: only its identifier, only its names (a person), or both (a
    /// reporter with name and number).
    /// </summary>
    public enum IdentifikationMode
    {
        IdentitetsOplysninger,
        Persondata,
        Indberetter
    }

    public class IdentifikationData : DataElement
    {
        /// <summary>
        /// The kind of identifier, the answer's element name (CVRnumberIdentifier, ...).
        /// </summary>
        public string IdentifikationsType { get; internal set; }

        public string Identifikator { get; internal set; }

        public string IdentifikationsNavn { get; internal set; }

        public string IdentifikationsBoNavn { get; internal set; }

        public IdentifikationMode Mode
        {
            get
            {
                if (string.IsNullOrEmpty(Identifikator))
                    return IdentifikationMode.Persondata;
                if (string.IsNullOrEmpty(IdentifikationsNavn) && string.IsNullOrEmpty(IdentifikationsBoNavn))
                    return IdentifikationMode.IdentitetsOplysninger;
                return IdentifikationMode.Indberetter;
            }
        }

        public override string Value
        {
            get { return !string.IsNullOrEmpty(Identifikator) ? Identifikator : IdentifikationsNavn ?? IdentifikationsBoNavn; }
        }
    }
}
