/*
 * Models one form field whose flags notify bound listeners through PropertyChanged; only Indberet,
 * Laast, CbVisible and Bold raise events, and the other properties are plain storage.
 */
using Dk.Zentevia.Tax.RenmeLia.Annotations;
using System.ComponentModel;

namespace Dk.Zentevia.Tax.RenmeLia.Model {
	public class Felt : INotifyPropertyChanged {

        /// <summary>
        /// Felt typer
        /// </summary>
		private bool _cbvisible;
		private bool _laast;
        private bool _bold;
        private bool _indberet;
        private bool _isOpenForEditing;

		private string _feltNummer;

		public string FeltNummer {
			get { return _feltNummer; }
			set { _feltNummer = value; }
		}

		public string RubrikNummer { get; set; }

		public string Tekst { get; set; }

		public string VisibleFeltNummer { get; set; }

		public bool Show { get; set; }

		public bool InRenmeLiaWebservice { get; set; }

		public bool Indberet {
			get { return _indberet; }
            set {
                // While the field is locked, assignments are silently ignored, so clear Laast
                // before changing Indberet.
                if (Laast) {
                    return;
                }
				if (value != _indberet) {
					_indberet = value;
					OnPropertyChanged("Indberet");
				}
			}
		}

		public bool Laast {
			get { return _laast; }
			set {
				if (_laast != value) {
					_laast = value;
					OnPropertyChanged("Laast");
                    // IsOpenForEditing is computed as the negation of Laast, so its listeners must
                    // be told as well.
                    OnPropertyChanged("IsOpenForEditing");
				}
			}
		}

		public bool CbVisible {
			get { return _cbvisible; }
			set {

				if (_cbvisible != value) {
					_cbvisible = value;
					// Listeners are notified under the name IsCbVisible, the read-only mirror of
					// this flag.
					OnPropertyChanged("IsCbVisible");
				}
			}
		}

		public bool IsOpenForEditing { get { return !Laast; } }

		public bool IsCbVisible { get { return CbVisible; } }
		
		public bool Bold {
            get { return _bold; }
			set {
				if (value != _bold) {
					_bold = value;
					OnPropertyChanged("Bold");
				}
			}
		}

		public string Note { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate first keeps the null check and the call on the same handler
			// list if subscribers change meanwhile.
			var handler = PropertyChanged;
			if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}

}
