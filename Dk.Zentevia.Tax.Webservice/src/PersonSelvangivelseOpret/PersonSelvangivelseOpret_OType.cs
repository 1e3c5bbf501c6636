namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_OType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HovedOplysningerSvarType hovedOplysningerSvarField;
        
        private PersonSelvangivelseOpret_OTypeFejlIdentifikation fejlIdentifikationField;
        
        private PersonSelvangivelseOpret_OTypeAarsopgoerelse[] aarsopgoerelseListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
        public HovedOplysningerSvarType HovedOplysningerSvar {
            get {
                return this.hovedOplysningerSvarField;
            }
            set {
                this.hovedOplysningerSvarField = value;
                this.RaisePropertyChanged("HovedOplysningerSvar");
            }
        }
        
        /// <remarks/>
        public PersonSelvangivelseOpret_OTypeFejlIdentifikation FejlIdentifikation {
            get {
                return this.fejlIdentifikationField;
            }
            set {
                this.fejlIdentifikationField = value;
                this.RaisePropertyChanged("FejlIdentifikation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Aarsopgoerelse", IsNullable=false)]
        public PersonSelvangivelseOpret_OTypeAarsopgoerelse[] AarsopgoerelseListe {
            get {
                return this.aarsopgoerelseListeField;
            }
            set {
                this.aarsopgoerelseListeField = value;
                this.RaisePropertyChanged("AarsopgoerelseListe");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class HovedOplysningerSvarType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object[] svarStrukturField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AdvisStruktur", typeof(AdvisStrukturType), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FejlStruktur", typeof(FejlStrukturType), IsNullable=false)]
        public object[] SvarStruktur {
            get {
                return this.svarStrukturField;
            }
            set {
                this.svarStrukturField = value;
                this.RaisePropertyChanged("SvarStruktur");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class FejlStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fejlIdentifikatorField;
        
        private string fejlTekstField;
        
        /// <remarks/>
        public string FejlIdentifikator {
            get {
                return this.fejlIdentifikatorField;
            }
            set {
                this.fejlIdentifikatorField = value;
                this.RaisePropertyChanged("FejlIdentifikator");
            }
        }
        
        /// <remarks/>
        public string FejlTekst {
            get {
                return this.fejlTekstField;
            }
            set {
                this.fejlTekstField = value;
                this.RaisePropertyChanged("FejlTekst");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class AdvisStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string advisIdentifikatorField;
        
        private string advisTekstField;
        
        /// <remarks/>
        public string AdvisIdentifikator {
            get {
                return this.advisIdentifikatorField;
            }
            set {
                this.advisIdentifikatorField = value;
                this.RaisePropertyChanged("AdvisIdentifikator");
            }
        }
        
        /// <remarks/>
        public string AdvisTekst {
            get {
                return this.advisTekstField;
            }
            set {
                this.advisTekstField = value;
                this.RaisePropertyChanged("AdvisTekst");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_OTypeFejlIdentifikation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personCivilRegistrationIdentifierField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/")]
        public string PersonCivilRegistrationIdentifier {
            get {
                return this.personCivilRegistrationIdentifierField;
            }
            set {
                this.personCivilRegistrationIdentifierField = value;
                this.RaisePropertyChanged("PersonCivilRegistrationIdentifier");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_OTypeAarsopgoerelse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PersonSelvangivelseOpret_OTypeAarsopgoerelseAarsopgoerelseData aarsopgoerelseDataField;
        
        private byte[] opgoerelseFilIndholdDataField;
        
        private System.DateTime indberetterautorisationUdloebDatoField;
        
        /// <remarks/>
        public PersonSelvangivelseOpret_OTypeAarsopgoerelseAarsopgoerelseData AarsopgoerelseData {
            get {
                return this.aarsopgoerelseDataField;
            }
            set {
                this.aarsopgoerelseDataField = value;
                this.RaisePropertyChanged("AarsopgoerelseData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="base64Binary")]
        public byte[] OpgoerelseFilIndholdData {
            get {
                return this.opgoerelseFilIndholdDataField;
            }
            set {
                this.opgoerelseFilIndholdDataField = value;
                this.RaisePropertyChanged("OpgoerelseFilIndholdData");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date")]
        public System.DateTime IndberetterautorisationUdloebDato {
            get {
                return this.indberetterautorisationUdloebDatoField;
            }
            set {
                this.indberetterautorisationUdloebDatoField = value;
                this.RaisePropertyChanged("IndberetterautorisationUdloebDato");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_OTypeAarsopgoerelseAarsopgoerelseData : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PersonligIndkomstStrukturType personligIndkomstStrukturField;
        
        /// <remarks/>
        public PersonligIndkomstStrukturType PersonligIndkomstStruktur {
            get {
                return this.personligIndkomstStrukturField;
            }
            set {
                this.personligIndkomstStrukturField = value;
                this.RaisePropertyChanged("PersonligIndkomstStruktur");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
