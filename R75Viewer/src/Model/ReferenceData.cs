/*
 * A sequence's reference entry, whose Value is simply its text.
 */
namespace R75Viewer.Model
{
    public class ReferenceData : DataElement
    {
        public string Tekst { get; internal set; }

        public override string Value
        {
            get { return Tekst; }
        }
    }
}
