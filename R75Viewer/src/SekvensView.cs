/*
 * Wraps a content element and exposes its Valgt flag as a checkable property. Setting Valgt writes
 * through to the element, then raises CheckedStateChanged, a property change and, when checking,
 * selection. For sequence elements, a content change checks the view on its own.
 */
using System;
using R75Viewer.Model;

namespace R75Viewer
{
    public class SekvensView : BaseIndholdView
    {
        public event Action<object, bool> CheckedStateChanged;

        public SekvensView(BaseIndholdView parent, IndholdElement indhold)
            : base(parent, indhold)
        {
            if (indhold.Valgt)
            {
                // An element that starts out checked raises the Valgt change once, since the
                // setter's guard would never fire for it.
                OnPropertyChanged("Valgt");
            }
            var sekvensElement = indhold as SekvensIndholdElement;
            if (sekvensElement != null)
            {
                indhold.Changed += new ElementChangedEventHandler(sekvens_Changed);
            }
        }

        void sekvens_Changed(object sender, ElementChangeEventArgs e)
        {
            if (e.ContentsChanged)
            {
                Valgt = true;
                // Cleared only after Valgt is set, so the check made by a content change runs
                // under the previous flag value.
                disableSelectOnChecked = false;
            }
        }
        protected void OnCheckedStateChanged()
        {
            if (CheckedStateChanged != null)
            {
                CheckedStateChanged(this, indhold.Valgt);
            }
            OnPropertyChanged("Valgt");
            if (Valgt && !disableSelectOnChecked)
            {
                Selected = true;
            }
        }
        public bool Valgt
        {
            get
            {
                return indhold.Valgt;
            }
            set
            {
                // Assigning the current value raises nothing.
                if (indhold.Valgt != value)
                {
                    indhold.Valgt = value;
                    OnCheckedStateChanged();
                }
            }
        }
    }
}
