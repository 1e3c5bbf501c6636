namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeEjendomAngivelse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[] beloebsfeltListeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikation ejendomIdentifikationField;
        
        private decimal ejendomAngivelseEjerandelProcentField;
        
        private bool ejendomAngivelseEjerandelProcentFieldSpecified;
        
        private bool ejendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorField;
        
        private bool ejendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorFieldSpecified;
        
        private string ejendomAngivelseEjendomstypeKodeField;
        
        private System.DateTime ejendomAngivelseOvertagelseDatoField;
        
        private bool ejendomAngivelseOvertagelseDatoFieldSpecified;
        
        private System.DateTime ejendomAngivelseIndflytningDatoField;
        
        private bool ejendomAngivelseIndflytningDatoFieldSpecified;
        
        private bool ejendomAngivelseIndflytningEfterIndkomstaarIndikatorField;
        
        private bool ejendomAngivelseIndflytningEfterIndkomstaarIndikatorFieldSpecified;
        
        private System.DateTime ejendomAngivelseKoeberOvertagelseDatoField;
        
        private bool ejendomAngivelseKoeberOvertagelseDatoFieldSpecified;
        
        private System.DateTime ejendomAngivelseUdflytningDatoField;
        
        private bool ejendomAngivelseUdflytningDatoFieldSpecified;
        
        private string ejendomAngivelseUbeboeligdageKvantitetField;
        
        private string ejendomAngivelseDelvisUdlejningsdageKvantitetField;
        
        private decimal ejendomAngivelseDelvisUdlejningsandelProcentField;
        
        private bool ejendomAngivelseDelvisUdlejningsandelProcentFieldSpecified;
        
        private string ejendomAngivelseHelUdlejningsdageKvantitetField;
        
        private decimal ejendomAngivelseErhvervsanvendelsesandelProcentField;
        
        private bool ejendomAngivelseErhvervsanvendelsesandelProcentFieldSpecified;
        
        private string ejendomAngivelseErhvervsanvendelsesdageKvantitetField;
        
        private string ejendomAngivelseErhvervsudlejningsdageKvantitetField;
        
        private string udenlandskEjendomBeskatningKodeField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
                this.RaisePropertyChanged("BeloebsfeltListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikation EjendomIdentifikation {
            get {
                return this.ejendomIdentifikationField;
            }
            set {
                this.ejendomIdentifikationField = value;
                this.RaisePropertyChanged("EjendomIdentifikation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=2)]
        public decimal EjendomAngivelseEjerandelProcent {
            get {
                return this.ejendomAngivelseEjerandelProcentField;
            }
            set {
                this.ejendomAngivelseEjerandelProcentField = value;
                this.RaisePropertyChanged("EjendomAngivelseEjerandelProcent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseEjerandelProcentSpecified {
            get {
                return this.ejendomAngivelseEjerandelProcentFieldSpecified;
            }
            set {
                this.ejendomAngivelseEjerandelProcentFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseEjerandelProcentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public bool EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator {
            get {
                return this.ejendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorField;
            }
            set {
                this.ejendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorField = value;
                this.RaisePropertyChanged("EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified {
            get {
                return this.ejendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorFieldSpecified;
            }
            set {
                this.ejendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseErhvervetFoerOtteoghalvfemsIndikatorSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=4)]
        public string EjendomAngivelseEjendomstypeKode {
            get {
                return this.ejendomAngivelseEjendomstypeKodeField;
            }
            set {
                this.ejendomAngivelseEjendomstypeKodeField = value;
                this.RaisePropertyChanged("EjendomAngivelseEjendomstypeKode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=5)]
        public System.DateTime EjendomAngivelseOvertagelseDato {
            get {
                return this.ejendomAngivelseOvertagelseDatoField;
            }
            set {
                this.ejendomAngivelseOvertagelseDatoField = value;
                this.RaisePropertyChanged("EjendomAngivelseOvertagelseDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseOvertagelseDatoSpecified {
            get {
                return this.ejendomAngivelseOvertagelseDatoFieldSpecified;
            }
            set {
                this.ejendomAngivelseOvertagelseDatoFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseOvertagelseDatoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=6)]
        public System.DateTime EjendomAngivelseIndflytningDato {
            get {
                return this.ejendomAngivelseIndflytningDatoField;
            }
            set {
                this.ejendomAngivelseIndflytningDatoField = value;
                this.RaisePropertyChanged("EjendomAngivelseIndflytningDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseIndflytningDatoSpecified {
            get {
                return this.ejendomAngivelseIndflytningDatoFieldSpecified;
            }
            set {
                this.ejendomAngivelseIndflytningDatoFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseIndflytningDatoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=7)]
        public bool EjendomAngivelseIndflytningEfterIndkomstaarIndikator {
            get {
                return this.ejendomAngivelseIndflytningEfterIndkomstaarIndikatorField;
            }
            set {
                this.ejendomAngivelseIndflytningEfterIndkomstaarIndikatorField = value;
                this.RaisePropertyChanged("EjendomAngivelseIndflytningEfterIndkomstaarIndikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified {
            get {
                return this.ejendomAngivelseIndflytningEfterIndkomstaarIndikatorFieldSpecified;
            }
            set {
                this.ejendomAngivelseIndflytningEfterIndkomstaarIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseIndflytningEfterIndkomstaarIndikatorSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=8)]
        public System.DateTime EjendomAngivelseKoeberOvertagelseDato {
            get {
                return this.ejendomAngivelseKoeberOvertagelseDatoField;
            }
            set {
                this.ejendomAngivelseKoeberOvertagelseDatoField = value;
                this.RaisePropertyChanged("EjendomAngivelseKoeberOvertagelseDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseKoeberOvertagelseDatoSpecified {
            get {
                return this.ejendomAngivelseKoeberOvertagelseDatoFieldSpecified;
            }
            set {
                this.ejendomAngivelseKoeberOvertagelseDatoFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseKoeberOvertagelseDatoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="date", Order=9)]
        public System.DateTime EjendomAngivelseUdflytningDato {
            get {
                return this.ejendomAngivelseUdflytningDatoField;
            }
            set {
                this.ejendomAngivelseUdflytningDatoField = value;
                this.RaisePropertyChanged("EjendomAngivelseUdflytningDato");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseUdflytningDatoSpecified {
            get {
                return this.ejendomAngivelseUdflytningDatoFieldSpecified;
            }
            set {
                this.ejendomAngivelseUdflytningDatoFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseUdflytningDatoSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=10)]
        public string EjendomAngivelseUbeboeligdageKvantitet {
            get {
                return this.ejendomAngivelseUbeboeligdageKvantitetField;
            }
            set {
                this.ejendomAngivelseUbeboeligdageKvantitetField = value;
                this.RaisePropertyChanged("EjendomAngivelseUbeboeligdageKvantitet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=11)]
        public string EjendomAngivelseDelvisUdlejningsdageKvantitet {
            get {
                return this.ejendomAngivelseDelvisUdlejningsdageKvantitetField;
            }
            set {
                this.ejendomAngivelseDelvisUdlejningsdageKvantitetField = value;
                this.RaisePropertyChanged("EjendomAngivelseDelvisUdlejningsdageKvantitet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=12)]
        public decimal EjendomAngivelseDelvisUdlejningsandelProcent {
            get {
                return this.ejendomAngivelseDelvisUdlejningsandelProcentField;
            }
            set {
                this.ejendomAngivelseDelvisUdlejningsandelProcentField = value;
                this.RaisePropertyChanged("EjendomAngivelseDelvisUdlejningsandelProcent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseDelvisUdlejningsandelProcentSpecified {
            get {
                return this.ejendomAngivelseDelvisUdlejningsandelProcentFieldSpecified;
            }
            set {
                this.ejendomAngivelseDelvisUdlejningsandelProcentFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseDelvisUdlejningsandelProcentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=13)]
        public string EjendomAngivelseHelUdlejningsdageKvantitet {
            get {
                return this.ejendomAngivelseHelUdlejningsdageKvantitetField;
            }
            set {
                this.ejendomAngivelseHelUdlejningsdageKvantitetField = value;
                this.RaisePropertyChanged("EjendomAngivelseHelUdlejningsdageKvantitet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=14)]
        public decimal EjendomAngivelseErhvervsanvendelsesandelProcent {
            get {
                return this.ejendomAngivelseErhvervsanvendelsesandelProcentField;
            }
            set {
                this.ejendomAngivelseErhvervsanvendelsesandelProcentField = value;
                this.RaisePropertyChanged("EjendomAngivelseErhvervsanvendelsesandelProcent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EjendomAngivelseErhvervsanvendelsesandelProcentSpecified {
            get {
                return this.ejendomAngivelseErhvervsanvendelsesandelProcentFieldSpecified;
            }
            set {
                this.ejendomAngivelseErhvervsanvendelsesandelProcentFieldSpecified = value;
                this.RaisePropertyChanged("EjendomAngivelseErhvervsanvendelsesandelProcentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=15)]
        public string EjendomAngivelseErhvervsanvendelsesdageKvantitet {
            get {
                return this.ejendomAngivelseErhvervsanvendelsesdageKvantitetField;
            }
            set {
                this.ejendomAngivelseErhvervsanvendelsesdageKvantitetField = value;
                this.RaisePropertyChanged("EjendomAngivelseErhvervsanvendelsesdageKvantitet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=16)]
        public string EjendomAngivelseErhvervsudlejningsdageKvantitet {
            get {
                return this.ejendomAngivelseErhvervsudlejningsdageKvantitetField;
            }
            set {
                this.ejendomAngivelseErhvervsudlejningsdageKvantitetField = value;
                this.RaisePropertyChanged("EjendomAngivelseErhvervsudlejningsdageKvantitet");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", DataType="integer", Order=17)]
        public string UdenlandskEjendomBeskatningKode {
            get {
                return this.udenlandskEjendomBeskatningKodeField;
            }
            set {
                this.udenlandskEjendomBeskatningKodeField = value;
                this.RaisePropertyChanged("UdenlandskEjendomBeskatningKode");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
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
    public class PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string blanketFeltNummerIdentifikatorField;
        
        private decimal selvangivelseFeltIndholdBeloebField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/eindkomst/class/blanketfelt/xml/schemas/20071202/", DataType="integer", Order=0)]
        public string BlanketFeltNummerIdentifikator {
            get {
                return this.blanketFeltNummerIdentifikatorField;
            }
            set {
                this.blanketFeltNummerIdentifikatorField = value;
                this.RaisePropertyChanged("BlanketFeltNummerIdentifikator");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal SelvangivelseFeltIndholdBeloeb {
            get {
                return this.selvangivelseFeltIndholdBeloebField;
            }
            set {
                this.selvangivelseFeltIndholdBeloebField = value;
                this.RaisePropertyChanged("SelvangivelseFeltIndholdBeloeb");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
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
    public class PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikation : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendom danskEjendomField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendom DanskEjendom {
            get {
                return this.danskEjendomField;
            }
            set {
                this.danskEjendomField = value;
                this.RaisePropertyChanged("DanskEjendom");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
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
    public class PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendom : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string authorityCodeField;
        
        private string municipalRealPropertyIdentifierField;
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendomToFamilieEjendom toFamilieEjendomField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public string AuthorityCode {
            get {
                return this.authorityCodeField;
            }
            set {
                this.authorityCodeField = value;
                this.RaisePropertyChanged("AuthorityCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/", Order=1)]
        public string MunicipalRealPropertyIdentifier {
            get {
                return this.municipalRealPropertyIdentifierField;
            }
            set {
                this.municipalRealPropertyIdentifierField = value;
                this.RaisePropertyChanged("MunicipalRealPropertyIdentifier");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationDanskEjendomToFamilieEjendom ToFamilieEjendom {
            get {
                return this.toFamilieEjendomField;
            }
            set {
                this.toFamilieEjendomField = value;
                this.RaisePropertyChanged("ToFamilieEjendom");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler handler = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler prevHandler;
                do {
                    prevHandler = handler;
                    System.ComponentModel.PropertyChangedEventHandler newHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(prevHandler, value)));
                    handler = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, newHandler, prevHandler);
                }
                while ((object)handler != (object)prevHandler);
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
