/*
 * Forms a tree of form nodes for a WPF tree view, each node wrapping a SkemaNavn and raising
 * PropertyChanged when its expanded or selected state changes. A root is built with taxpayer data,
 * and AddChild links each new child back to its parent. Parent links carry state up the tree:
 * expanding a node expands its ancestors, and visibility comes from the nearest node that holds
 * taxpayer data. SetSelected searches down the tree to select a node by name.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using Dk.Zentevia.Tax.RenmeLia.Model.Skemaer;
using SkemaNavn = Dk.Zentevia.Tax.RenmeLia.Model.Skemaer.SkemaNavn;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    public class SkemaViewModel : INotifyPropertyChanged
    {
        private Collection<SkemaViewModel> _children;

        private readonly SkatteyderData _skatteyderData;
        private readonly SkemaViewModel _parent;

        private readonly SkemaNavn _skemanavn;
        private readonly bool _onlyPdfData;

        private bool _isExpanded;
        private bool _isSelected;

        /// <summary>
        /// Searches depth first in pre-order and stops at the first name match. For root A with
        /// children B and C, SetSelected("C") checks A, then all of B's subtree, then C. It only
        /// sets true and never clears another node's selection.
        /// </summary>
        public bool SetSelected(string nodenavn)
        {
            bool found = false;

            if (_skemanavn.Name == nodenavn)
            {
                IsSelected = true; found = true;
            }
            else
            {
                for (int i = 0; !found && i < _children.Count; i++)
                    found = _children[i].SetSelected(nodenavn);
            }
            return found;
        }
        /// <summary>
        /// Only the overload that takes SkatteyderData stores taxpayer data. This one sets the
        /// name, the PDF-only flag, the parent, an empty child list and an expanded state.
        /// </summary>
        public SkemaViewModel(SkemaNavn skemanavn, SkatteyderData skatteyderDataParent, SkemaViewModel parent)
        {
            _skemanavn = skemanavn;
            _onlyPdfData = skemanavn.OnlyPdfData;
            _parent = parent;

            _children = new Collection<SkemaViewModel>();
            _isExpanded = true;
        }

        /// <summary>
        /// Creates a root: no parent, and the taxpayer data from which every descendant reads its
        /// visibility.
        /// </summary>
        public SkemaViewModel(SkemaNavn skemanavn, SkatteyderData skatteyderDataParent)
            : this(skemanavn, null, null)
        {
            _skatteyderData = skatteyderDataParent;
        }

        public SkemaViewModel(SkemaNavn skemanavn, SkemaViewModel skatteyderDataParent)
            : this(skemanavn, null, skatteyderDataParent)
        {
        }

        /// <summary>
        /// The child gets no taxpayer data of its own, so it reads visibility through this node.
        /// </summary>
        public SkemaViewModel AddChild(SkemaNavn skemanavn)
        {
            var child = new SkemaViewModel(skemanavn, this);
            _children.Add(child);
            return child;
        }

        public Collection<SkemaViewModel> Children => _children;

        public string Name => _skemanavn.Name;

        public bool IsExpanded
        {
            get { return _isExpanded; }
            // The upward call runs even when the value is unchanged, so setting true on a leaf
            // sets it on every ancestor. Each ancestor raises PropertyChanged only if it was
            // collapsed.
            set
            {
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    OnPropertyChanged("IsExpanded");
                }

                // Expand all the way up to the root.
                if (_isExpanded && _parent != null)
                    _parent.IsExpanded = true;
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// Uses this node's own data if it has any, otherwise asks the parent.
        /// </summary>
        private ShowVisibility GetShowVisibility()
        {
            if (_skatteyderData != null)
            {
                return _skatteyderData.Visibility;
            }
            return _parent.GetShowVisibility();
        }

        /// <summary>
        /// Collapsed only when the view mode is OnlyRenmeLiaData and this form holds PDF-only data.
        /// </summary>
        public Visibility IsVisible => (GetShowVisibility() == ShowVisibility.OnlyRenmeLiaData && _onlyPdfData) ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Case-insensitive substring test in the invariant culture. A null or empty text or name
        /// gives false, so an empty search matches nothing.
        /// </summary>
        public bool NameContainsText(string text)
        {
            if (String.IsNullOrEmpty(text) || String.IsNullOrEmpty(Name))
                return false;

            return Name.IndexOf(text, StringComparison.InvariantCultureIgnoreCase) > -1;
        }

        public SkemaViewModel Parent => _parent;

        #region INotifyPropertyChanged Members

        // Raised when a property on this object has a new value.
        public event PropertyChangedEventHandler PropertyChanged;

        // Raises this object's PropertyChanged event.
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
