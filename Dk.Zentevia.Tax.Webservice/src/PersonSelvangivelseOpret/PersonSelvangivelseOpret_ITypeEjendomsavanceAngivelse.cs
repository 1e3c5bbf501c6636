namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValgUdenlandskEjendom {
        
        private string itemField;
        
        private ItemChoiceType5 itemElementNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("MunicipalRealPropertyIdentifier", typeof(string), Namespace="http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PostalAddressFirstLineText", typeof(string), Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType5 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelse {
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseBeloebsfelt[] beloebsfeltListeField;
        
        private string ejendomsavanceGenanbringelsePlaceringKodeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoeb koebField;
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalg salgField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public string EjendomsavanceGenanbringelsePlaceringKode {
            get {
                return this.ejendomsavanceGenanbringelsePlaceringKodeField;
            }
            set {
                this.ejendomsavanceGenanbringelsePlaceringKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoeb Koeb {
            get {
                return this.koebField;
            }
            set {
                this.koebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalg Salg {
            get {
                return this.salgField;
            }
            set {
                this.salgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseBeloebsfelt {
        
        private string blanketFeltNummerIdentifikatorField;
        
        private decimal selvangivelseFeltIndholdBeloebField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Namespace="http://rep.oio.dk/skat.dk/eindkomst/class/blanketfelt/xml/schemas/20071202/" +
            "", Order = 0)]
        public string BlanketFeltNummerIdentifikator {
            get {
                return this.blanketFeltNummerIdentifikatorField;
            }
            set {
                this.blanketFeltNummerIdentifikatorField = value;
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoeb {
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValg ejendomIdentifikationValgField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValg EjendomIdentifikationValg {
            get {
                return this.ejendomIdentifikationValgField;
            }
            set {
                this.ejendomIdentifikationValgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValg {
        
        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("DanskEjendom", typeof(PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValgDanskEjendom), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UdenlandskEjendom", typeof(PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValgUdenlandskEjendom), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValgDanskEjendom {
        
        private string authorityCodeField;
        
        private string municipalRealPropertyIdentifierField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public string AuthorityCode {
            get {
                return this.authorityCodeField;
            }
            set {
                this.authorityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/", Order=1)]
        public string MunicipalRealPropertyIdentifier {
            get {
                return this.municipalRealPropertyIdentifierField;
            }
            set {
                this.municipalRealPropertyIdentifierField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseKoebEjendomIdentifikationValgUdenlandskEjendom {
        
        private string itemField;
        
        private ItemChoiceType4 itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("MunicipalRealPropertyIdentifier", typeof(string), Namespace="http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PostalAddressFirstLineText", typeof(string), Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/", Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ItemChoiceType4 ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalg {
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValg ejendomIdentifikationValgField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValg EjendomIdentifikationValg {
            get {
                return this.ejendomIdentifikationValgField;
            }
            set {
                this.ejendomIdentifikationValgField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValg {
        
        private object itemField;

        [System.Xml.Serialization.XmlElementAttribute("DanskEjendom", typeof(PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValgDanskEjendom), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UdenlandskEjendom", typeof(PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValgUdenlandskEjendom), Order=0)]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelseSalgEjendomIdentifikationValgDanskEjendom {
        
        private string authorityCodeField;
        
        private string municipalRealPropertyIdentifierField;

        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        public string AuthorityCode {
            get {
                return this.authorityCodeField;
            }
            set {
                this.authorityCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/", Order=1)]
        public string MunicipalRealPropertyIdentifier {
            get {
                return this.municipalRealPropertyIdentifierField;
            }
            set {
                this.municipalRealPropertyIdentifierField = value;
            }
        }
    }
}
