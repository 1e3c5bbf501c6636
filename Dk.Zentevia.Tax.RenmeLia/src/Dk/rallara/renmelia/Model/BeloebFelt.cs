using dk.rallara.renmelia.Annotations;

namespace dk.rallara.renmelia.Model {
	public class BeloebFelt : Felt {
        /// <summary>
        /// Felt typer, der repræsentere et indberetningsfelt i ejendomsskemaet
        /// </summary>
		public string SidsteAar { get; set; }
        public string TidligereSelvangivet { get; set; }
        public string Konteret { get; set; }
        public bool InDataXml { get; set; }

        /// <summary>
        /// Rettet is plain text. BeloebFelter parses it as int, decimal or dd-MM-yyyy date, so its
        /// format must suit the reader.
        /// </summary>
        private string _rettet;
		public string Rettet {
			get { return _rettet; }
			set {
				_rettet = value;
			}
		}		
	}
}
