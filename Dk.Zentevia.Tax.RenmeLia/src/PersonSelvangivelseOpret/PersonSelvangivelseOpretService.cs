namespace PersonSelvangivelseOpret {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomAngivelse {
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[] beloebsfeltListeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValg ejendomIdentifikationValgField;
        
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelseEjendomIdentifikationValg EjendomIdentifikationValg {
            get {
                return this.ejendomIdentifikationValgField;
            }
            set {
                this.ejendomIdentifikationValgField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=5, DataType="date")]
        public System.DateTime EjendomAngivelseOvertagelseDato {
            get {
                return this.ejendomAngivelseOvertagelseDatoField;
            }
            set {
                this.ejendomAngivelseOvertagelseDatoField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=6, DataType="date")]
        public System.DateTime EjendomAngivelseIndflytningDato {
            get {
                return this.ejendomAngivelseIndflytningDatoField;
            }
            set {
                this.ejendomAngivelseIndflytningDatoField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=8, DataType="date")]
        public System.DateTime EjendomAngivelseKoeberOvertagelseDato {
            get {
                return this.ejendomAngivelseKoeberOvertagelseDatoField;
            }
            set {
                this.ejendomAngivelseKoeberOvertagelseDatoField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=9, DataType="date")]
        public System.DateTime EjendomAngivelseUdflytningDato {
            get {
                return this.ejendomAngivelseUdflytningDatoField;
            }
            set {
                this.ejendomAngivelseUdflytningDatoField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=10, DataType="integer")]
        public string EjendomAngivelseUbeboeligdageKvantitet {
            get {
                return this.ejendomAngivelseUbeboeligdageKvantitetField;
            }
            set {
                this.ejendomAngivelseUbeboeligdageKvantitetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=11, DataType="integer")]
        public string EjendomAngivelseDelvisUdlejningsdageKvantitet {
            get {
                return this.ejendomAngivelseDelvisUdlejningsdageKvantitetField;
            }
            set {
                this.ejendomAngivelseDelvisUdlejningsdageKvantitetField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=13, DataType="integer")]
        public string EjendomAngivelseHelUdlejningsdageKvantitet {
            get {
                return this.ejendomAngivelseHelUdlejningsdageKvantitetField;
            }
            set {
                this.ejendomAngivelseHelUdlejningsdageKvantitetField = value;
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
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=15, DataType="integer")]
        public string EjendomAngivelseErhvervsanvendelsesdageKvantitet {
            get {
                return this.ejendomAngivelseErhvervsanvendelsesdageKvantitetField;
            }
            set {
                this.ejendomAngivelseErhvervsanvendelsesdageKvantitetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=16, DataType="integer")]
        public string EjendomAngivelseErhvervsudlejningsdageKvantitet {
            get {
                return this.ejendomAngivelseErhvervsudlejningsdageKvantitetField;
            }
            set {
                this.ejendomAngivelseErhvervsudlejningsdageKvantitetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomAngivelseBeloebsfelt {
        
        private string blanketFeltNummerIdentifikatorField;
        
        private decimal selvangivelseFeltIndholdBeloebField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/eindkomst/class/blanketfelt/xml/schemas/20071202/", Order=0, DataType="integer")]
        public string BlanketFeltNummerIdentifikator {
            get {
                return this.blanketFeltNummerIdentifikatorField;
            }
            set {
                this.blanketFeltNummerIdentifikatorField = value;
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
            }
        }
    }
}

namespace PersonSelvangivelseOpret {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPersonSelvangivelseOpretRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", Order=0)]
        public PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I;
        
        public getPersonSelvangivelseOpretRequest() {
        }
        
        public getPersonSelvangivelseOpretRequest(PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I) {
            this.PersonSelvangivelseOpret_I = PersonSelvangivelseOpret_I;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getPersonSelvangivelseOpretResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", Order=0)]
        public PersonSelvangivelseOpret_OType PersonSelvangivelseOpret_O;
        
        public getPersonSelvangivelseOpretResponse() {
        }
        
        public getPersonSelvangivelseOpretResponse(PersonSelvangivelseOpret_OType PersonSelvangivelseOpret_O) {
            this.PersonSelvangivelseOpret_O = PersonSelvangivelseOpret_O;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public partial class PersonSelvangivelseOpretServicePortTypeClient : System.ServiceModel.ClientBase<PersonSelvangivelseOpretServicePortType>, PersonSelvangivelseOpretServicePortType {

public PersonSelvangivelseOpretServicePortTypeClient() {
}
    
    public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
}
    
    public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
            }
    
    public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
}

    public PersonSelvangivelseOpretServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    getPersonSelvangivelseOpretResponse PersonSelvangivelseOpret.PersonSelvangivelseOpretServicePortType.getPersonSelvangivelseOpret(getPersonSelvangivelseOpretRequest request) {
        return this.Channel.getPersonSelvangivelseOpret(request);
    }
    
    public PersonSelvangivelseOpret_OType getPersonSelvangivelseOpret(PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I) {
        log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        log.Error("Use of: \\src\\RenmeLia\\Client\\Generated\\PersonSelvangivelseOpretService.cs (OLD ERROR!)");
        getPersonSelvangivelseOpretRequest inValue = new getPersonSelvangivelseOpretRequest();
        inValue.PersonSelvangivelseOpret_I = PersonSelvangivelseOpret_I;
        getPersonSelvangivelseOpretResponse retVal = ((PersonSelvangivelseOpret.PersonSelvangivelseOpretServicePortType)(this)).getPersonSelvangivelseOpret(inValue);
        return retVal.PersonSelvangivelseOpret_O;
    }
}
}
