/*
 * Pairs a form name with an OnlyPdfData flag, both set by the constructor and settable later.
 */
namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class SkemaNavn
    {
        public string Name { get; set; }

        public bool OnlyPdfData { get; set; }

        public SkemaNavn(string navn, bool onlyPdf)
        {
            this.Name = navn;
            this.OnlyPdfData = onlyPdf;
        }
    }
}
