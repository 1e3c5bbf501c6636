namespace Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PersonKontrolOplysningHent_OType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HovedOplysningerSvarType hovedOplysningerSvarField;
        
        private PersonKontrolOplysningHent_OTypeKontrolOplysningPersonRapport kontrolOplysningPersonRapportField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/", Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonKontrolOplysningHent_OTypeKontrolOplysningPersonRapport KontrolOplysningPersonRapport {
            get {
                return this.kontrolOplysningPersonRapportField;
            }
            set {
                this.kontrolOplysningPersonRapportField = value;
                this.RaisePropertyChanged("KontrolOplysningPersonRapport");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PersonKontrolOplysningHent_OTypeKontrolOplysningPersonRapport : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personCivilRegistrationIdentifierField;
        
        private string personNameField;

        private string rapportOplysningIdentifikationBoNavnField;

        private RapportOplysningAdresseStrukturType rapportOplysningAdresseStrukturField;

        private string aarIdentifikatorField;

        private RapportOplysningGruppeStrukturType[] rapportOplysningGruppeStrukturListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public string PersonCivilRegistrationIdentifier {
            get {
                return this.personCivilRegistrationIdentifierField;
            }
            set {
                this.personCivilRegistrationIdentifierField = value;
                this.RaisePropertyChanged("PersonCivilRegistrationIdentifier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/itst.dk/xml/schemas/2006/01/17/", Order=1)]
        public string PersonName {
            get {
                return this.personNameField;
            }
            set {
                this.personNameField = value;
                this.RaisePropertyChanged("PersonName");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0", Order=2)]
        public string RapportOplysningIdentifikationBoNavn {
            get {
                return this.rapportOplysningIdentifikationBoNavnField;
            }
            set {
                this.rapportOplysningIdentifikationBoNavnField = value;
                this.RaisePropertyChanged("RapportOplysningIdentifikationBoNavn");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public RapportOplysningAdresseStrukturType RapportOplysningAdresseStruktur {
            get {
                return this.rapportOplysningAdresseStrukturField;
            }
            set {
                this.rapportOplysningAdresseStrukturField = value;
                this.RaisePropertyChanged("RapportOplysningAdresseStruktur");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/oib/dato.tid.maal/xml.schema/", DataType="gYear", Order=4)]
        public string AarIdentifikator {
            get {
                return this.aarIdentifikatorField;
            }
            set {
                this.aarIdentifikatorField = value;
                this.RaisePropertyChanged("AarIdentifikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningGruppeStruktur", IsNullable=false)]
        public RapportOplysningGruppeStrukturType[] RapportOplysningGruppeStrukturListe {
            get {
                return this.rapportOplysningGruppeStrukturListeField;
            }
            set {
                this.rapportOplysningGruppeStrukturListeField = value;
                this.RaisePropertyChanged("RapportOplysningGruppeStrukturListe");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class PersonKontrolOplysningHent_ITypePersonAar : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personCivilRegistrationIdentifierField;
        
        private string aarIdentifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public string PersonCivilRegistrationIdentifier {
            get {
                return this.personCivilRegistrationIdentifierField;
            }
            set {
                this.personCivilRegistrationIdentifierField = value;
                this.RaisePropertyChanged("PersonCivilRegistrationIdentifier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/oib/dato.tid.maal/xml.schema/", DataType="gYear", Order=1)]
        public string AarIdentifikator {
            get {
                return this.aarIdentifikatorField;
            }
            set {
                this.aarIdentifikatorField = value;
                this.RaisePropertyChanged("AarIdentifikator");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPersonKontrolOplysningHentRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0", Order=0)]
        public PersonKontrolOplysningHent_IType PersonKontrolOplysningHent_I;
        
        public getPersonKontrolOplysningHentRequest() {
        }
        
        public getPersonKontrolOplysningHentRequest(PersonKontrolOplysningHent_IType PersonKontrolOplysningHent_I) {
            this.PersonKontrolOplysningHent_I = PersonKontrolOplysningHent_I;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPersonKontrolOplysningHentResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0", Order=0)]
        public PersonKontrolOplysningHent_OType PersonKontrolOplysningHent_O;
        
        public getPersonKontrolOplysningHentResponse() {
        }
        
        public getPersonKontrolOplysningHentResponse(PersonKontrolOplysningHent_OType PersonKontrolOplysningHent_O) {
            this.PersonKontrolOplysningHent_O = PersonKontrolOplysningHent_O;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PersonKontrolOplysningHentServicePortTypeClient : System.ServiceModel.ClientBase<PersonKontrolOplysningHentServicePortType>, PersonKontrolOplysningHentServicePortType {
        
        public PersonKontrolOplysningHentServicePortTypeClient() {
        }
        
        public PersonKontrolOplysningHentServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PersonKontrolOplysningHentServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonKontrolOplysningHentServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonKontrolOplysningHentServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getPersonKontrolOplysningHentResponse PersonKontrolOplysningHentServicePortType.getPersonKontrolOplysningHent(getPersonKontrolOplysningHentRequest request) {
            return base.Channel.getPersonKontrolOplysningHent(request);
        }
        
        public getPersonKontrolOplysningHentResponse getPersonKontrolOplysningHent(getPersonKontrolOplysningHentRequest request) {
            return ((PersonKontrolOplysningHentServicePortType)(this)).getPersonKontrolOplysningHent(request);
        }
        
        public PersonKontrolOplysningHent_OType getPersonKontrolOplysningHent(PersonKontrolOplysningHent_IType PersonKontrolOplysningHent_I) {
            getPersonKontrolOplysningHentRequest inValue = new getPersonKontrolOplysningHentRequest();
            inValue.PersonKontrolOplysningHent_I = PersonKontrolOplysningHent_I;
            getPersonKontrolOplysningHentResponse retVal = ((PersonKontrolOplysningHentServicePortType)(this)).getPersonKontrolOplysningHent(inValue);
            return retVal.PersonKontrolOplysningHent_O;
        }
    }
}
