/*
 * Extends Felt with string values for an amount field; the static helpers compare Rettet by exact
 * string equality with Const.StrJa and Const.StrNej.
 */
namespace Dk.Zentevia.Tax.RenmeLia.Model.Felter {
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

        public static bool IsRettetYes(BeloebFelt felt)
        {
            return felt.Rettet == Const.StrJa;
        }

        /// <summary>
        /// True for either answer value; any other text, including empty or null, gives false.
        /// </summary>
        public static bool IsRettetYesOrNo(BeloebFelt felt)
        {
            return felt.Rettet == Const.StrJa || felt.Rettet == Const.StrNej;
        }
    }
}
