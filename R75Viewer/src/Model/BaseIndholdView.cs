using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace R75Viewer.Model
{
    /// <summary>
    /// A node of the tree that MainWindow shows (Name, Children); sequences get a SekvensView.
    /// </summary>
    public class BaseIndholdView : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected readonly BaseIndholdView parent;
        protected readonly IndholdElement indhold;

        /// <summary>
        /// Keeps a contents change from selecting the node until the first one has passed.
        /// </summary>
        protected bool disableSelectOnChecked = true;

        private bool selected;
        private bool unread;

        /// <summary>
        /// Shows the mapping's raw certainty instead of the adjusted one.
        /// </summary>
        public static bool ShowAllFlags { get; set; }

        public BaseIndholdView(BaseIndholdView parent, IndholdElement indhold)
        {
            this.parent = parent;
            this.indhold = indhold;
            unread = indhold is SekvensIndholdElement;
            Children = Create(this, indhold.Indeks);
        }

        internal static List<BaseIndholdView> Create(BaseIndholdView parent, IEnumerable<IndholdElement> elementer)
        {
            return elementer.Select(e => e is SekvensIndholdElement ? new SekvensView(parent, e) : new BaseIndholdView(parent, e)).ToList();
        }

        public IndholdElement Indhold
        {
            get { return indhold; }
        }

        public string Name
        {
            get { return indhold.Tekst; }
        }

        public List<BaseIndholdView> Children { get; private set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// A sequence is unread until it has been shown for a while (MainWindow's read timer).
        /// </summary>
        public bool Unread
        {
            get { return unread; }
        }

        public void MarkAsRead()
        {
            unread = false;
            OnPropertyChanged("Unread");
        }

        public void Refresh()
        {
            OnPropertyChanged("Name");
            OnPropertyChanged("Unread");
            foreach (BaseIndholdView child in Children)
            {
                child.Refresh();
            }
        }

        protected void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
