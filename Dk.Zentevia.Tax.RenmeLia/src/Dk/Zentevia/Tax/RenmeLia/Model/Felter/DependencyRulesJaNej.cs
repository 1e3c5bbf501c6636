using System;
using System.Collections.Generic;
using Dk.Zentevia.Tax.RenmeLia.Annotations;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Felter
{
    /// <summary>
    /// Yes/No variant: the listed fields stay locked unless the watched field's Rettet equals
    /// Const.StrNej. A null or empty answer also locks them.
    /// </summary>
    class DependencyRulesJaNej
    {
        private readonly List<BeloebFelt> _fieldsToDeactivate;
        private readonly BeloebFelt _fieldToReactOn;

        public DependencyRulesJaNej([NotNull] BeloebFelt fieldToReactOn)
        {
            if (fieldToReactOn == null) throw new ArgumentNullException("fieldToReactOn");

            _fieldToReactOn = fieldToReactOn;
            _fieldToReactOn.PropertyChanged += _fieldToReactOnPropertyChanged;
            _fieldsToDeactivate = new List<BeloebFelt>();
        }

        /// <summary>
        /// Fires on any property change and reapplies the lock from the current Rettet value.
        /// </summary>
        void _fieldToReactOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var deaktiver = _fieldToReactOn.Rettet != Const.StrNej;
            foreach (var felt in _fieldsToDeactivate)
            {
                felt.Laast = deaktiver;
            }
        }

        /// <summary>
        /// Fields are not synced until the next change on the watched field.
        /// </summary>
        public void AddFieldsToDeactivate(IEnumerable<BeloebFelt> felter)
        {
            if (felter == null) throw new ArgumentNullException("felter");
            _fieldsToDeactivate.AddRange(felter);
        }

    }
}
