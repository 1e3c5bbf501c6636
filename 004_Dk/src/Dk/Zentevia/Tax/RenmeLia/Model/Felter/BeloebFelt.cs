namespace Dk.Zentevia.Tax.RenmeLia.Model.Felter {
    /// <summary>
    /// Rettet is the value the rules in Skema compare against; the other strings are kept alongside
    /// it.
    /// </summary>
    public class BeloebFelt : Felt {
        public string SidsteAar { get; set; }
        public string TidligereSelvangivet { get; set; }
        public string Konteret { get; set; }

        public bool InDataXml { get; set; }

        private string _rettet;
        public string Rettet
        {
            get { return _rettet; }
            set { _rettet = value; }
        }
    }
}
