namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeAngiver : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personCivilRegistrationIdentifierField;
        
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
    public partial class PersonSelvangivelseOpret_ITypeIndberetter : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string virksomhedSENummerIdentifikatorField;
        
        private string udviklerSENummerIdentifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/", Order=0)]
        public string VirksomhedSENummerIdentifikator {
            get {
                return this.virksomhedSENummerIdentifikatorField;
            }
            set {
                this.virksomhedSENummerIdentifikatorField = value;
                this.RaisePropertyChanged("VirksomhedSENummerIdentifikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public string UdviklerSENummerIdentifikator {
            get {
                return this.udviklerSENummerIdentifikatorField;
            }
            set {
                this.udviklerSENummerIdentifikatorField = value;
                this.RaisePropertyChanged("UdviklerSENummerIdentifikator");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class ServiceFradragAngivelseStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ServiceFradragAngivelseStrukturTypeBoligTypeValg boligTypeValgField;
        
        private string servicefradragArbejdstypeKodeField;
        
        private System.DateTime servicefradragBetalingDatoField;
        
        private string servicefradragAngivelseBeloebField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceFradragAngivelseStrukturTypeBoligTypeValg BoligTypeValg {
            get {
                return this.boligTypeValgField;
            }
            set {
                this.boligTypeValgField = value;
                this.RaisePropertyChanged("BoligTypeValg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public string ServicefradragArbejdstypeKode {
            get {
                return this.servicefradragArbejdstypeKodeField;
            }
            set {
                this.servicefradragArbejdstypeKodeField = value;
                this.RaisePropertyChanged("ServicefradragArbejdstypeKode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=2)]
        public System.DateTime ServicefradragBetalingDato {
            get {
                return this.servicefradragBetalingDatoField;
            }
            set {
                this.servicefradragBetalingDatoField = value;
                this.RaisePropertyChanged("ServicefradragBetalingDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public string ServicefradragAngivelseBeloeb {
            get {
                return this.servicefradragAngivelseBeloebField;
            }
            set {
                this.servicefradragAngivelseBeloebField = value;
                this.RaisePropertyChanged("ServicefradragAngivelseBeloeb");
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
    public partial class ServiceFradragAngivelseStrukturTypeBoligTypeValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FritidsboligDK", typeof(ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDK), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("FritidsboligUdland", typeof(ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligUdland), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Helaarsbolig", typeof(ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    public partial class ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDK : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg saelgerIdentifikationValgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg SaelgerIdentifikationValg {
            get {
                return this.saelgerIdentifikationValgField;
            }
            set {
                this.saelgerIdentifikationValgField = value;
                this.RaisePropertyChanged("SaelgerIdentifikationValg");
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
    public partial class ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligDKSaelgerIdentifikationValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemField;
        
        private ItemChoiceType2 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SaelgerCPRNummerIdentifikator", typeof(string), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SaelgerCVRNummerIdentifikator", typeof(string), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType2 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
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
    public partial class ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsbolig : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg saelgerIdentifikationValgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg SaelgerIdentifikationValg {
            get {
                return this.saelgerIdentifikationValgField;
            }
            set {
                this.saelgerIdentifikationValgField = value;
                this.RaisePropertyChanged("SaelgerIdentifikationValg");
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
    public partial class ServiceFradragAngivelseStrukturTypeBoligTypeValgHelaarsboligSaelgerIdentifikationValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemField;
        
        private ItemChoiceType1 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SaelgerCPRNummerIdentifikator", typeof(string), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SaelgerCVRNummerIdentifikator", typeof(string), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType1 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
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
    public partial class ServiceFradragAngivelseStrukturTypeBoligTypeValgFritidsboligUdland : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string servicefradragUdenlandskVirksomhedNummerEllerNavnTextField;
        
        private bool servicefradragFritidsboligUdlejetIndikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public string ServicefradragUdenlandskVirksomhedNummerEllerNavnText {
            get {
                return this.servicefradragUdenlandskVirksomhedNummerEllerNavnTextField;
            }
            set {
                this.servicefradragUdenlandskVirksomhedNummerEllerNavnTextField = value;
                this.RaisePropertyChanged("ServicefradragUdenlandskVirksomhedNummerEllerNavnText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public bool ServicefradragFritidsboligUdlejetIndikator {
            get {
                return this.servicefradragFritidsboligUdlejetIndikatorField;
            }
            set {
                this.servicefradragFritidsboligUdlejetIndikatorField = value;
                this.RaisePropertyChanged("ServicefradragFritidsboligUdlejetIndikator");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class BoerneBidragAngivelseStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg barnIdentifikationValgField;
        
        private BoerneBidragAngivelseStrukturTypePeriodeValg periodeValgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg BarnIdentifikationValg {
            get {
                return this.barnIdentifikationValgField;
            }
            set {
                this.barnIdentifikationValgField = value;
                this.RaisePropertyChanged("BarnIdentifikationValg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public BoerneBidragAngivelseStrukturTypePeriodeValg PeriodeValg {
            get {
                return this.periodeValgField;
            }
            set {
                this.periodeValgField = value;
                this.RaisePropertyChanged("PeriodeValg");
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
    public partial class BoerneBidragAngivelseStrukturTypeBarnIdentifikationValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NonCPRNummer", typeof(BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PersonCivilRegistrationIdentifier", typeof(string), Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    public partial class BoerneBidragAngivelseStrukturTypeBarnIdentifikationValgNonCPRNummer : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personGivenNameField;
        
        private string personSurnameNameField;
        
        private System.DateTime birthDateField;
        
        private string postalAddressFirstLineTextField;
        
        private string postalAddressSecondLineTextField;
        
        private string postalAddressThirdLineTextField;
        
        private string postalAddressFourthLineTextField;
        
        private CountryIdentificationCodeType countryIdentificationCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=0)]
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
                this.RaisePropertyChanged("PersonGivenName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=1)]
        public string PersonSurnameName {
            get {
                return this.personSurnameNameField;
            }
            set {
                this.personSurnameNameField = value;
                this.RaisePropertyChanged("PersonSurnameName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", DataType="date", Order=2)]
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
                this.RaisePropertyChanged("BirthDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=3)]
        public string PostalAddressFirstLineText {
            get {
                return this.postalAddressFirstLineTextField;
            }
            set {
                this.postalAddressFirstLineTextField = value;
                this.RaisePropertyChanged("PostalAddressFirstLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=4)]
        public string PostalAddressSecondLineText {
            get {
                return this.postalAddressSecondLineTextField;
            }
            set {
                this.postalAddressSecondLineTextField = value;
                this.RaisePropertyChanged("PostalAddressSecondLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=5)]
        public string PostalAddressThirdLineText {
            get {
                return this.postalAddressThirdLineTextField;
            }
            set {
                this.postalAddressThirdLineTextField = value;
                this.RaisePropertyChanged("PostalAddressThirdLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=6)]
        public string PostalAddressFourthLineText {
            get {
                return this.postalAddressFourthLineTextField;
            }
            set {
                this.postalAddressFourthLineTextField = value;
                this.RaisePropertyChanged("PostalAddressFourthLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=7)]
        public CountryIdentificationCodeType CountryIdentificationCode {
            get {
                return this.countryIdentificationCodeField;
            }
            set {
                this.countryIdentificationCodeField = value;
                this.RaisePropertyChanged("CountryIdentificationCode");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Engangsbeloeb", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgEngangsbeloeb), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("HeleAaret", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("Periode", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgPeriode), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgEngangsbeloeb : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal underholdBoerneBidragBeloebDaabBeloebField;
        
        private bool underholdBoerneBidragBeloebDaabBeloebFieldSpecified;
        
        private decimal underholdBoerneBidragBeloebKonfirmationBeloebField;
        
        private bool underholdBoerneBidragBeloebKonfirmationBeloebFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public decimal UnderholdBoerneBidragBeloebDaabBeloeb {
            get {
                return this.underholdBoerneBidragBeloebDaabBeloebField;
            }
            set {
                this.underholdBoerneBidragBeloebDaabBeloebField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragBeloebDaabBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnderholdBoerneBidragBeloebDaabBeloebSpecified {
            get {
                return this.underholdBoerneBidragBeloebDaabBeloebFieldSpecified;
            }
            set {
                this.underholdBoerneBidragBeloebDaabBeloebFieldSpecified = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragBeloebDaabBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal UnderholdBoerneBidragBeloebKonfirmationBeloeb {
            get {
                return this.underholdBoerneBidragBeloebKonfirmationBeloebField;
            }
            set {
                this.underholdBoerneBidragBeloebKonfirmationBeloebField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragBeloebKonfirmationBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UnderholdBoerneBidragBeloebKonfirmationBeloebSpecified {
            get {
                return this.underholdBoerneBidragBeloebKonfirmationBeloebFieldSpecified;
            }
            set {
                this.underholdBoerneBidragBeloebKonfirmationBeloebFieldSpecified = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragBeloebKonfirmationBeloebSpecified");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaret : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg bidragTypeValgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg BidragTypeValg {
            get {
                return this.bidragTypeValgField;
            }
            set {
                this.bidragTypeValgField = value;
                this.RaisePropertyChanged("BidragTypeValg");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgPeriode : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime underholdBoerneBidragDaekningPeriodeStartDatoField;
        
        private System.DateTime underholdBoerneBidragDaekningPeriodeSlutDatoField;
        
        private BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg bidragTypeValgField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=0)]
        public System.DateTime UnderholdBoerneBidragDaekningPeriodeStartDato {
            get {
                return this.underholdBoerneBidragDaekningPeriodeStartDatoField;
            }
            set {
                this.underholdBoerneBidragDaekningPeriodeStartDatoField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragDaekningPeriodeStartDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=1)]
        public System.DateTime UnderholdBoerneBidragDaekningPeriodeSlutDato {
            get {
                return this.underholdBoerneBidragDaekningPeriodeSlutDatoField;
            }
            set {
                this.underholdBoerneBidragDaekningPeriodeSlutDatoField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragDaekningPeriodeSlutDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg BidragTypeValg {
            get {
                return this.bidragTypeValgField;
            }
            set {
                this.bidragTypeValgField = value;
                this.RaisePropertyChanged("BidragTypeValg");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BeloebEfterAftale", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NormalBidrag", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NormalBidragMedTillaeg", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgBeloebEfterAftale : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal underholdBoerneBidragAftaltBeloebMaanedligBeloebField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public decimal UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb {
            get {
                return this.underholdBoerneBidragAftaltBeloebMaanedligBeloebField;
            }
            set {
                this.underholdBoerneBidragAftaltBeloebMaanedligBeloebField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidrag : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool dummyMarkeringIndikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public bool DummyMarkeringIndikator {
            get {
                return this.dummyMarkeringIndikatorField;
            }
            set {
                this.dummyMarkeringIndikatorField = value;
                this.RaisePropertyChanged("DummyMarkeringIndikator");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgHeleAaretBidragTypeValgNormalBidragMedTillaeg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string underholdBoerneBidragNormalbidragProcentTillaegProcentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public string UnderholdBoerneBidragNormalbidragProcentTillaegProcent {
            get {
                return this.underholdBoerneBidragNormalbidragProcentTillaegProcentField;
            }
            set {
                this.underholdBoerneBidragNormalbidragProcentTillaegProcentField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragNormalbidragProcentTillaegProcent");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BeloebEfterAftale", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NormalBidrag", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NormalBidragMedTillaeg", typeof(BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgBeloebEfterAftale : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal underholdBoerneBidragAftaltBeloebMaanedligBeloebField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public decimal UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb {
            get {
                return this.underholdBoerneBidragAftaltBeloebMaanedligBeloebField;
            }
            set {
                this.underholdBoerneBidragAftaltBeloebMaanedligBeloebField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragAftaltBeloebMaanedligBeloeb");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidrag : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool dummyMarkeringIndikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public bool DummyMarkeringIndikator {
            get {
                return this.dummyMarkeringIndikatorField;
            }
            set {
                this.dummyMarkeringIndikatorField = value;
                this.RaisePropertyChanged("DummyMarkeringIndikator");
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
    public partial class BoerneBidragAngivelseStrukturTypePeriodeValgPeriodeBidragTypeValgNormalBidragMedTillaeg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string underholdBoerneBidragNormalbidragProcentTillaegProcentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public string UnderholdBoerneBidragNormalbidragProcentTillaegProcent {
            get {
                return this.underholdBoerneBidragNormalbidragProcentTillaegProcentField;
            }
            set {
                this.underholdBoerneBidragNormalbidragProcentTillaegProcentField = value;
                this.RaisePropertyChanged("UnderholdBoerneBidragNormalbidragProcentTillaegProcent");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class AegtefaelleBidragAngivelseStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg aegtefaelleIdentifikationValgField;
        
        private decimal underholdAEgtefaelleBidragMaanedligBeloebField;
        
        private System.DateTime underholdAEgtefaelleBidragPeriodeStartDatoField;
        
        private System.DateTime underholdAEgtefaelleBidragPeriodeSlutDatoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg AegtefaelleIdentifikationValg {
            get {
                return this.aegtefaelleIdentifikationValgField;
            }
            set {
                this.aegtefaelleIdentifikationValgField = value;
                this.RaisePropertyChanged("AegtefaelleIdentifikationValg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal UnderholdAEgtefaelleBidragMaanedligBeloeb {
            get {
                return this.underholdAEgtefaelleBidragMaanedligBeloebField;
            }
            set {
                this.underholdAEgtefaelleBidragMaanedligBeloebField = value;
                this.RaisePropertyChanged("UnderholdAEgtefaelleBidragMaanedligBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=2)]
        public System.DateTime UnderholdAEgtefaelleBidragPeriodeStartDato {
            get {
                return this.underholdAEgtefaelleBidragPeriodeStartDatoField;
            }
            set {
                this.underholdAEgtefaelleBidragPeriodeStartDatoField = value;
                this.RaisePropertyChanged("UnderholdAEgtefaelleBidragPeriodeStartDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=3)]
        public System.DateTime UnderholdAEgtefaelleBidragPeriodeSlutDato {
            get {
                return this.underholdAEgtefaelleBidragPeriodeSlutDatoField;
            }
            set {
                this.underholdAEgtefaelleBidragPeriodeSlutDatoField = value;
                this.RaisePropertyChanged("UnderholdAEgtefaelleBidragPeriodeSlutDato");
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
    public partial class AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NonCPRPerson", typeof(AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PersonCivilRegistrationIdentifier", typeof(string), Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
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
    public partial class AegtefaelleBidragAngivelseStrukturTypeAegtefaelleIdentifikationValgNonCPRPerson : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personGivenNameField;
        
        private string personSurnameNameField;
        
        private System.DateTime birthDateField;
        
        private string postalAddressFirstLineTextField;
        
        private string postalAddressSecondLineTextField;
        
        private string postalAddressThirdLineTextField;
        
        private string postalAddressFourthLineTextField;
        
        private CountryIdentificationCodeType countryIdentificationCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=0)]
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
                this.RaisePropertyChanged("PersonGivenName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=1)]
        public string PersonSurnameName {
            get {
                return this.personSurnameNameField;
            }
            set {
                this.personSurnameNameField = value;
                this.RaisePropertyChanged("PersonSurnameName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", DataType="date", Order=2)]
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
                this.RaisePropertyChanged("BirthDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=3)]
        public string PostalAddressFirstLineText {
            get {
                return this.postalAddressFirstLineTextField;
            }
            set {
                this.postalAddressFirstLineTextField = value;
                this.RaisePropertyChanged("PostalAddressFirstLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=4)]
        public string PostalAddressSecondLineText {
            get {
                return this.postalAddressSecondLineTextField;
            }
            set {
                this.postalAddressSecondLineTextField = value;
                this.RaisePropertyChanged("PostalAddressSecondLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=5)]
        public string PostalAddressThirdLineText {
            get {
                return this.postalAddressThirdLineTextField;
            }
            set {
                this.postalAddressThirdLineTextField = value;
                this.RaisePropertyChanged("PostalAddressThirdLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=6)]
        public string PostalAddressFourthLineText {
            get {
                return this.postalAddressFourthLineTextField;
            }
            set {
                this.postalAddressFourthLineTextField = value;
                this.RaisePropertyChanged("PostalAddressFourthLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=7)]
        public CountryIdentificationCodeType CountryIdentificationCode {
            get {
                return this.countryIdentificationCodeField;
            }
            set {
                this.countryIdentificationCodeField = value;
                this.RaisePropertyChanged("CountryIdentificationCode");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg kreditorIdentifikationValgField;
        
        private decimal renteUdgiftAndenGaeldGaeldTilPrivatBeloebField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg KreditorIdentifikationValg {
            get {
                return this.kreditorIdentifikationValgField;
            }
            set {
                this.kreditorIdentifikationValgField = value;
                this.RaisePropertyChanged("KreditorIdentifikationValg");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb {
            get {
                return this.renteUdgiftAndenGaeldGaeldTilPrivatBeloebField;
            }
            set {
                this.renteUdgiftAndenGaeldGaeldTilPrivatBeloebField = value;
                this.RaisePropertyChanged("RenteUdgiftAndenGaeldGaeldTilPrivatBeloeb");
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
    public partial class GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValg : object, System.ComponentModel.INotifyPropertyChanged {
        
        private object itemField;
        
        private ItemChoiceType3 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("KreditorCPRNummerIdentifikator", typeof(string), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KreditorCVRNummerIdentifikator", typeof(string), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KreditorNonCPRPersonStandardAdresseStruktur", typeof(GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson), Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
                this.RaisePropertyChanged("Item");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType3 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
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
    public partial class GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturTypeKreditorIdentifikationValgNonCPRPerson : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string personGivenNameField;
        
        private string personSurnameNameField;
        
        private string postalAddressFirstLineTextField;
        
        private string postalAddressSecondLineTextField;
        
        private string postalAddressThirdLineTextField;
        
        private string postalAddressFourthLineTextField;
        
        private CountryIdentificationCodeType countryIdentificationCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=0)]
        public string PersonGivenName {
            get {
                return this.personGivenNameField;
            }
            set {
                this.personGivenNameField = value;
                this.RaisePropertyChanged("PersonGivenName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=1)]
        public string PersonSurnameName {
            get {
                return this.personSurnameNameField;
            }
            set {
                this.personSurnameNameField = value;
                this.RaisePropertyChanged("PersonSurnameName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=2)]
        public string PostalAddressFirstLineText {
            get {
                return this.postalAddressFirstLineTextField;
            }
            set {
                this.postalAddressFirstLineTextField = value;
                this.RaisePropertyChanged("PostalAddressFirstLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=3)]
        public string PostalAddressSecondLineText {
            get {
                return this.postalAddressSecondLineTextField;
            }
            set {
                this.postalAddressSecondLineTextField = value;
                this.RaisePropertyChanged("PostalAddressSecondLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=4)]
        public string PostalAddressThirdLineText {
            get {
                return this.postalAddressThirdLineTextField;
            }
            set {
                this.postalAddressThirdLineTextField = value;
                this.RaisePropertyChanged("PostalAddressThirdLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=5)]
        public string PostalAddressFourthLineText {
            get {
                return this.postalAddressFourthLineTextField;
            }
            set {
                this.postalAddressFourthLineTextField = value;
                this.RaisePropertyChanged("PostalAddressFourthLineText");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/", Order=6)]
        public CountryIdentificationCodeType CountryIdentificationCode {
            get {
                return this.countryIdentificationCodeField;
            }
            set {
                this.countryIdentificationCodeField = value;
                this.RaisePropertyChanged("CountryIdentificationCode");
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/")]
    public partial class CountryIdentificationCodeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private _CountryIdentificationSchemeType schemeField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public _CountryIdentificationSchemeType scheme {
            get {
                return this.schemeField;
            }
            set {
                this.schemeField = value;
                this.RaisePropertyChanged("scheme");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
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
    public partial class PersonligIndkomstStrukturTypeKonjunkturUdligning : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    public partial class PersonligIndkomstStrukturTypeOpsparetOverskud : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0")]
    public enum ReguleretTabKontrakterKodeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }
}
