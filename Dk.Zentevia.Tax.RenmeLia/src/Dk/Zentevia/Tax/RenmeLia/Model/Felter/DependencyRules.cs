using System;
using System.Collections.Generic;
using Dk.Zentevia.Tax.RenmeLia.Annotations;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Felter
{
    /// <summary>
    /// Locks a set of fields whenever the watched field is not marked for reporting, and unlocks
    /// them when it is.
    /// </summary>
    class DependencyRules
    {
        private readonly List<Felt> _fieldsToDeactivate;
        private readonly Felt _fieldToReactOn;

        public DependencyRules([NotNull] Felt fieldToReactOn)
        {
            if (fieldToReactOn == null) throw new ArgumentNullException("fieldToReactOn");

            _fieldToReactOn = fieldToReactOn;
            _fieldToReactOn.PropertyChanged += _fieldToReactOnPropertyChanged;
            _fieldsToDeactivate = new List<Felt>();
        }

        /// <summary>
        /// Any property change re-evaluates the lock, not only changes to Indberet, so every fire
        /// reapplies the same state.
        /// </summary>
        void _fieldToReactOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var deaktiver = !_fieldToReactOn.Indberet;
            foreach(var felt in _fieldsToDeactivate){
                felt.Laast = deaktiver;
            }
        }

        /// <summary>
        /// Fields added later are not synced until the next change on the watched field. Adding the
        /// same field twice is allowed.
        /// </summary>
        public void AddFieldsToDeactivate(IEnumerable<Felt> felter){
            if(felter == null) throw new ArgumentNullException("felter");
            _fieldsToDeactivate.AddRange(felter);
        }

    }
}
