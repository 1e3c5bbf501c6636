namespace Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class PersonKontrolOplysningHent_IType {
        private HovedOplysningerType hovedOplysningerField;
        
        private PersonKontrolOplysningHent_ITypePersonAar personAarField;
        
        private string virksomhedSENummerIdentifikatorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/", Order=0)]
        public HovedOplysningerType HovedOplysninger {
            get {
                return this.hovedOplysningerField;
            }
            set {
                this.hovedOplysningerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonKontrolOplysningHent_ITypePersonAar PersonAar {
            get {
                return this.personAarField;
            }
            set {
                this.personAarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/", Order=2)]
        public string VirksomhedSENummerIdentifikator {
            get {
                return this.virksomhedSENummerIdentifikatorField;
            }
            set {
                this.virksomhedSENummerIdentifikatorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/xkom.dk/xml/schemas/2007/09/01/")]
    public partial class DateIntervalType {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DurationMeasure", typeof(string), Order=0, DataType="duration")]
        [System.Xml.Serialization.XmlElementAttribute("EndDate", typeof(System.DateTime), Namespace="http://rep.oio.dk/xkom.dk/xml/schemas/2007/04/15/", Order=0, DataType="date")]
        [System.Xml.Serialization.XmlElementAttribute("StartDate", typeof(System.DateTime), Namespace="http://rep.oio.dk/xkom.dk/xml/schemas/2006/09/01/", Order=0, DataType="date")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class HovedOplysningerType {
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
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningPeriodeStrukturType {
        
        private string rapportOplysningPeriodeKvalifikatorKodeField;
        
        private string rapportOplysningPeriodeKvalifikatorTekstField;
        
        private RapportOplysningPeriodeStrukturTypePeriode periodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0", Order=0)]
        public string RapportOplysningPeriodeKvalifikatorKode {
            get {
                return this.rapportOplysningPeriodeKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningPeriodeKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0", Order=1)]
        public string RapportOplysningPeriodeKvalifikatorTekst {
            get {
                return this.rapportOplysningPeriodeKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningPeriodeKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public RapportOplysningPeriodeStrukturTypePeriode Periode {
            get {
                return this.periodeField;
            }
            set {
                this.periodeField = value;
            }
        }
    }
}
