namespace R75Viewer.Model
{
    public class MarkeringData : DataElement
    {
        public string Kode { get; internal set; }

        public string Tekst { get; internal set; }

        /// <summary>
        /// The code; the text when there is no code ("-" counts as none).
        /// </summary>
        public override string Value
        {
            get { return string.IsNullOrEmpty(Kode) || Kode == "-" ? Tekst : Kode; }
        }
    }
}
