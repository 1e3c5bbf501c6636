namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PersonSelvangivelseOpret_IType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private HovedOplysningerType hovedOplysningerField;
        
        private PersonSelvangivelseOpret_ITypeAngiver angiverField;
        
        private PersonSelvangivelseOpret_ITypeIndberetter indberetterField;
        
        private string aarIdentifikatorField;
        
        private PersonSelvangivelseOpret_ITypeSelvangivelse selvangivelseField;
        
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] regnskabAngivelseListeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelse[] ejendomsavanceAngivelseListeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelse[] ejendomAngivelseListeField;
        
        private ServiceFradragAngivelseStrukturType[] serviceFradragAngivelseListeField;
        
        private decimal[] aftaegtYdelseListeField;
        
        private BoerneBidragAngivelseStrukturType[] boerneBidragAngivelseListeField;
        
        private AegtefaelleBidragAngivelseStrukturType[] aegtefaelleBidragAngivelseListeField;
        
        private decimal[] sGStudielaanListeField;
        
        private decimal[] stiftelseProvisionListeField;
        
        private decimal[] laanMereEndToEjereListeField;
        
        private GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] gaeldTilPrivatRenteUdgiftAngivelseListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/", Order=0)]
        public HovedOplysningerType HovedOplysninger {
            get {
                return this.hovedOplysningerField;
            }
            set {
                this.hovedOplysningerField = value;
                this.RaisePropertyChanged("HovedOplysninger");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonSelvangivelseOpret_ITypeAngiver Angiver {
            get {
                return this.angiverField;
            }
            set {
                this.angiverField = value;
                this.RaisePropertyChanged("Angiver");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PersonSelvangivelseOpret_ITypeIndberetter Indberetter {
            get {
                return this.indberetterField;
            }
            set {
                this.indberetterField = value;
                this.RaisePropertyChanged("Indberetter");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/oib/dato.tid.maal/xml.schema/", DataType="gYear", Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PersonSelvangivelseOpret_ITypeSelvangivelse Selvangivelse {
            get {
                return this.selvangivelseField;
            }
            set {
                this.selvangivelseField = value;
                this.RaisePropertyChanged("Selvangivelse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RegnskabAngivelse", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] RegnskabAngivelseListe {
            get {
                return this.regnskabAngivelseListeField;
            }
            set {
                this.regnskabAngivelseListeField = value;
                this.RaisePropertyChanged("RegnskabAngivelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EjendomsavanceAngivelse", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelse[] EjendomsavanceAngivelseListe {
            get {
                return this.ejendomsavanceAngivelseListeField;
            }
            set {
                this.ejendomsavanceAngivelseListeField = value;
                this.RaisePropertyChanged("EjendomsavanceAngivelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EjendomAngivelse", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelse[] EjendomAngivelseListe {
            get {
                return this.ejendomAngivelseListeField;
            }
            set {
                this.ejendomAngivelseListeField = value;
                this.RaisePropertyChanged("EjendomAngivelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=8)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ServiceFradragAngivelseStruktur", IsNullable=false)]
        public ServiceFradragAngivelseStrukturType[] ServiceFradragAngivelseListe {
            get {
                return this.serviceFradragAngivelseListeField;
            }
            set {
                this.serviceFradragAngivelseListeField = value;
                this.RaisePropertyChanged("ServiceFradragAngivelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=9)]
        [System.Xml.Serialization.XmlArrayItemAttribute("UnderholdAftaegtYdelseBeloeb", Namespace="urn:oio:skat:selvangivelse:1.0.0", IsNullable=false)]
        public decimal[] AftaegtYdelseListe {
            get {
                return this.aftaegtYdelseListeField;
            }
            set {
                this.aftaegtYdelseListeField = value;
                this.RaisePropertyChanged("AftaegtYdelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=10)]
        [System.Xml.Serialization.XmlArrayItemAttribute("BoerneBidragAngivelseStruktur", IsNullable=false)]
        public BoerneBidragAngivelseStrukturType[] BoerneBidragAngivelseListe {
            get {
                return this.boerneBidragAngivelseListeField;
            }
            set {
                this.boerneBidragAngivelseListeField = value;
                this.RaisePropertyChanged("BoerneBidragAngivelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
        [System.Xml.Serialization.XmlArrayItemAttribute("AegtefaelleBidragAngivelseStruktur", IsNullable=false)]
        public AegtefaelleBidragAngivelseStrukturType[] AegtefaelleBidragAngivelseListe {
            get {
                return this.aegtefaelleBidragAngivelseListeField;
            }
            set {
                this.aegtefaelleBidragAngivelseListeField = value;
                this.RaisePropertyChanged("AegtefaelleBidragAngivelseListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RenteUdgiftAndenGaeldStatsgarantStudielaanIPengeinstitutBeloeb", Namespace="urn:oio:skat:selvangivelse:1.0.0", IsNullable=false)]
        public decimal[] SGStudielaanListe {
            get {
                return this.sGStudielaanListeField;
            }
            set {
                this.sGStudielaanListeField = value;
                this.RaisePropertyChanged("SGStudielaanListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=13)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RenteUdgiftAndenGaeldStiftelseProvisionBeloeb", Namespace="urn:oio:skat:selvangivelse:1.0.0", IsNullable=false)]
        public decimal[] StiftelseProvisionListe {
            get {
                return this.stiftelseProvisionListeField;
            }
            set {
                this.stiftelseProvisionListeField = value;
                this.RaisePropertyChanged("StiftelseProvisionListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RenteUdgiftAndenGaeldLaanMedMereEndToEjereBeloeb", Namespace="urn:oio:skat:selvangivelse:1.0.0", IsNullable=false)]
        public decimal[] LaanMereEndToEjereListe {
            get {
                return this.laanMereEndToEjereListeField;
            }
            set {
                this.laanMereEndToEjereListeField = value;
                this.RaisePropertyChanged("LaanMereEndToEjereListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("GaeldTilPrivatRenteUdgiftAngivelseAngivelseStruktur", IsNullable=false)]
        public GaeldTilPrivatRenteUdgiftAngivelseAngivelseStrukturType[] GaeldTilPrivatRenteUdgiftAngivelseListe {
            get {
                return this.gaeldTilPrivatRenteUdgiftAngivelseListeField;
            }
            set {
                this.gaeldTilPrivatRenteUdgiftAngivelseListeField = value;
                this.RaisePropertyChanged("GaeldTilPrivatRenteUdgiftAngivelseListe");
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
    public partial class HovedOplysningerType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string transaktionIdentifikatorField;
        
        private System.DateTime transaktionTidField;
        
        private bool transaktionTidFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransaktionIdentifikator {
            get {
                return this.transaktionIdentifikatorField;
            }
            set {
                this.transaktionIdentifikatorField = value;
                this.RaisePropertyChanged("TransaktionIdentifikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime TransaktionTid {
            get {
                return this.transaktionTidField;
            }
            set {
                this.transaktionTidField = value;
                this.RaisePropertyChanged("TransaktionTid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TransaktionTidSpecified {
            get {
                return this.transaktionTidFieldSpecified;
            }
            set {
                this.transaktionTidFieldSpecified = value;
                this.RaisePropertyChanged("TransaktionTidSpecified");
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
