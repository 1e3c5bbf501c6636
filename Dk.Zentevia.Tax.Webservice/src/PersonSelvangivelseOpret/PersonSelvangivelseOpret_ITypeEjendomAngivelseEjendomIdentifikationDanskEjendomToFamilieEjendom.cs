namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendomToFamilieEjendom : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string toFamilieEnhedsloebeNummerIdentifikatorField;
        
        private string toFamilieBenyttelseKodeField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=0)]
        public string ToFamilieEnhedsloebeNummerIdentifikator {
            get {
                return this.toFamilieEnhedsloebeNummerIdentifikatorField;
            }
            set {
                this.toFamilieEnhedsloebeNummerIdentifikatorField = value;
                this.RaisePropertyChanged("ToFamilieEnhedsloebeNummerIdentifikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=1)]
        public string ToFamilieBenyttelseKode {
            get {
                return this.toFamilieBenyttelseKodeField;
            }
            set {
                this.toFamilieBenyttelseKodeField = value;
                this.RaisePropertyChanged("ToFamilieBenyttelseKode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current;
                System.ComponentModel.PropertyChangedEventHandler expected;
                current = this.propertyChangedField;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, updated, expected);
                } while ((object)current != (object)expected);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current;
                System.ComponentModel.PropertyChangedEventHandler expected;
                current = this.propertyChangedField;
                do {
                    expected = current;
                    System.ComponentModel.PropertyChangedEventHandler updated = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(expected, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
