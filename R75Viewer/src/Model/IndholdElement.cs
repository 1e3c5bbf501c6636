using System.Collections.Generic;
using System.Xml.Linq;

namespace R75Viewer.Model
{
    public delegate void ElementChangedEventHandler(object sender, ElementChangeEventArgs e);

    public class ElementChangeEventArgs
    {
        /// <summary>
        /// True when a data element inside the content changed (choice, field, override, factor, spec).
        /// </summary>
        public bool ContentsChanged { get; set; }
    }

    /// <summary>
    /// One node of the document's tree: the person's data, a report group or a sequence. Indeks
    /// holds the child nodes.
    /// </summary>
    public class IndholdElement
    {
        public event ElementChangedEventHandler Changed;

        private bool stateLoaded;

        public IndholdElement(R75Document document, string key, string tekst)
        {
            Document = document;
            Key = key;
            Tekst = tekst;
            Indeks = new List<IndholdElement>();
        }

        public R75Document Document { get; private set; }

        /// <summary>
        /// Position of the node in the answer, the key of its state in the state file.
        /// </summary>
        public string Key { get; private set; }

        public string Tekst { get; private set; }

        public List<IndholdElement> Indeks { get; private set; }

        public bool Valgt { get; set; }

        /// <summary>
        /// Applies the mapping and the saved state to the node and its children, once; later calls
        /// keep what the user has done since.
        /// </summary>
        public void LoadState()
        {
            if (stateLoaded)
                return;
            stateLoaded = true;

            XElement state = Document.GetState(Key);
            if (state != null)
                Valgt = (bool)state.Attribute("Valgt");

            LoadContents();

            foreach (IndholdElement element in Indeks)
            {
                element.LoadState();
            }
        }

        protected virtual void LoadContents()
        {
        }

        internal virtual IEnumerable<XElement> SaveState()
        {
            yield return new XElement("Element", new XAttribute("Key", Key), new XAttribute("Valgt", Valgt));

            foreach (IndholdElement element in Indeks)
            {
                foreach (XElement state in element.SaveState())
                    yield return state;
            }
        }

        protected void OnChanged(bool contentsChanged)
        {
            if (Changed != null)
            {
                Changed(this, new ElementChangeEventArgs { ContentsChanged = contentsChanged });
            }
        }
    }
}
