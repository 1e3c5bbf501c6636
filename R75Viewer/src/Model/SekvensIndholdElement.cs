/*
 * Holds a reported sequence's data elements and keys each one by its position under the sequence
 * key. Add routes every element's Changed event into the sequence's own change notice, flagged as
 * a change of contents. LoadContents first maps each element against the elements of its own
 * structure, then restores any saved state found for its key. SaveState appends every element's
 * state to the sequence's base state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace R75Viewer.Model
{
    /// <summary>
    /// One reported sequence: its structures' entries as DataElementer. A change of an entry is a
    /// change of the sequence's contents.
    /// </summary>
    public class SekvensIndholdElement : IndholdElement
    {
        public SekvensIndholdElement(R75Document document, string key, string tekst)
            : base(document, key, tekst)
        {
            DataElementer = new List<DataElement>();
        }

        public List<DataElement> DataElementer { get; private set; }

        internal void Add(DataElement element)
        {
            // The count is read before the element is added, so keys follow insertion order: the
            // third element added under key K gets K.2. Saved state only finds its element again
            // if the elements are added in the same order.
            element.Key = Key + "." + DataElementer.Count;
            element.Changed += (sender, property) => OnChanged(true);
            DataElementer.Add(element);
        }

        protected override void LoadContents()
        {
            foreach (DataElement element in DataElementer)
            {
                R75Document.Mapping.Map(element, DataElementer.Where(e => e.StrukturIndeks == element.StrukturIndeks));
            }

            foreach (DataElement element in DataElementer)
            {
                XElement state = Document.GetState(element.Key);
                if (state != null)
                    element.LoadState(state);
            }
        }

        internal override IEnumerable<XElement> SaveState()
        {
            return base.SaveState().Concat(DataElementer.Select(e => e.SaveState()));
        }
    }
}
