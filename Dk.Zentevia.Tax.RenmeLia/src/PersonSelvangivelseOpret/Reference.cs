namespace PersonSelvangivelseOpret {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeSelvangivelse {
        
        private PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt[] beloebsfeltListeField;
        
        private bool personSelvangivelseVirksomhedOphoerIndikatorField;
        
        private bool personSelvangivelseVirksomhedOphoerIndikatorFieldSpecified;
        
        private bool personSelvangivelseVirksomhedOphoerTidligereIndikatorField;
        
        private bool personSelvangivelseVirksomhedOphoerTidligereIndikatorFieldSpecified;
        
        private bool personSelvangivelseHenstandsbegaeringIndikatorField;
        
        private bool personSelvangivelseHenstandsbegaeringIndikatorFieldSpecified;
        
        private string personSelvangivelseBeskatningsordningKodeField;
        
        private bool personSelvangivelseFradragHelaarsomregningIndikatorField;
        
        private bool personSelvangivelseFradragHelaarsomregningIndikatorFieldSpecified;
        
        private bool personSelvangivelseRevisorindberetningIndikatorField;
        
        private bool personSelvangivelseRevisorindberetningIndikatorFieldSpecified;
        
        private bool personSelvangivelseEjendomsoplysningAcceptIndikatorField;
        
        private bool personSelvangivelseEjendomsoplysningAcceptIndikatorFieldSpecified;
        
        private bool personSelvangivelseEjendomsoplysningSupplementIndikatorField;
        
        private bool personSelvangivelseEjendomsoplysningSupplementIndikatorFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0)]
        public PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public bool PersonSelvangivelseVirksomhedOphoerIndikator {
            get {
                return this.personSelvangivelseVirksomhedOphoerIndikatorField;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseVirksomhedOphoerIndikatorSpecified {
            get {
                return this.personSelvangivelseVirksomhedOphoerIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=2)]
        public bool PersonSelvangivelseVirksomhedOphoerTidligereIndikator {
            get {
                return this.personSelvangivelseVirksomhedOphoerTidligereIndikatorField;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerTidligereIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified {
            get {
                return this.personSelvangivelseVirksomhedOphoerTidligereIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerTidligereIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public bool PersonSelvangivelseHenstandsbegaeringIndikator {
            get {
                return this.personSelvangivelseHenstandsbegaeringIndikatorField;
            }
            set {
                this.personSelvangivelseHenstandsbegaeringIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseHenstandsbegaeringIndikatorSpecified {
            get {
                return this.personSelvangivelseHenstandsbegaeringIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseHenstandsbegaeringIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=4)]
        public string PersonSelvangivelseBeskatningsordningKode {
            get {
                return this.personSelvangivelseBeskatningsordningKodeField;
            }
            set {
                this.personSelvangivelseBeskatningsordningKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=5)]
        public bool PersonSelvangivelseFradragHelaarsomregningIndikator {
            get {
                return this.personSelvangivelseFradragHelaarsomregningIndikatorField;
            }
            set {
                this.personSelvangivelseFradragHelaarsomregningIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified {
            get {
                return this.personSelvangivelseFradragHelaarsomregningIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseFradragHelaarsomregningIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=6)]
        public bool PersonSelvangivelseRevisorindberetningIndikator {
            get {
                return this.personSelvangivelseRevisorindberetningIndikatorField;
            }
            set {
                this.personSelvangivelseRevisorindberetningIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseRevisorindberetningIndikatorSpecified {
            get {
                return this.personSelvangivelseRevisorindberetningIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseRevisorindberetningIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=7)]
        public bool PersonSelvangivelseEjendomsoplysningAcceptIndikator {
            get {
                return this.personSelvangivelseEjendomsoplysningAcceptIndikatorField;
            }
            set {
                this.personSelvangivelseEjendomsoplysningAcceptIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified {
            get {
                return this.personSelvangivelseEjendomsoplysningAcceptIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseEjendomsoplysningAcceptIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=8)]
        public bool PersonSelvangivelseEjendomsoplysningSupplementIndikator {
            get {
                return this.personSelvangivelseEjendomsoplysningSupplementIndikatorField;
            }
            set {
                this.personSelvangivelseEjendomsoplysningSupplementIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified {
            get {
                return this.personSelvangivelseEjendomsoplysningSupplementIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseEjendomsoplysningSupplementIndikatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt {
        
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
    public partial class PersonSelvangivelseOpret_ITypeRegnskabAngivelse {
        
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[] beloebsfeltListeField;
        
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator identifikatorField;
        
        private bool regnskabAngivelseOplysningsfritagelseIndikatorField;
        
        private bool regnskabAngivelseOplysningsfritagelseIndikatorFieldSpecified;
        
        private string regnskabAngivelseOplysningsfritagelseAarsagKodeField;
        
        private bool regnskabAngivelseRevisorbistandIndikatorField;
        
        private bool regnskabAngivelseRevisorbistandIndikatorFieldSpecified;
        
        private string regnskabAngivelseRevisorbistandArtKodeField;
        
        private string regnskabAngivelseRevisorerklaeringKodeField;
        
        private string regnskabAngivelseRevisorforbeholdKodeField;
        
        private string regnskabAngivelsePrivateAndeleArtKodeField;
        
        private bool regnskabAngivelseGaeldseftergivelseIndikatorField;
        
        private bool regnskabAngivelseGaeldseftergivelseIndikatorFieldSpecified;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        [System.Xml.Serialization.XmlArray(Order=0)]
        public PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator Identifikator {
            get {
                return this.identifikatorField;
            }
            set {
                this.identifikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=2)]
        public bool RegnskabAngivelseOplysningsfritagelseIndikator {
            get {
                return this.regnskabAngivelseOplysningsfritagelseIndikatorField;
            }
            set {
                this.regnskabAngivelseOplysningsfritagelseIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegnskabAngivelseOplysningsfritagelseIndikatorSpecified {
            get {
                return this.regnskabAngivelseOplysningsfritagelseIndikatorFieldSpecified;
            }
            set {
                this.regnskabAngivelseOplysningsfritagelseIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public string RegnskabAngivelseOplysningsfritagelseAarsagKode {
            get {
                return this.regnskabAngivelseOplysningsfritagelseAarsagKodeField;
            }
            set {
                this.regnskabAngivelseOplysningsfritagelseAarsagKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=4)]
        public bool RegnskabAngivelseRevisorbistandIndikator {
            get {
                return this.regnskabAngivelseRevisorbistandIndikatorField;
            }
            set {
                this.regnskabAngivelseRevisorbistandIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegnskabAngivelseRevisorbistandIndikatorSpecified {
            get {
                return this.regnskabAngivelseRevisorbistandIndikatorFieldSpecified;
            }
            set {
                this.regnskabAngivelseRevisorbistandIndikatorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=5)]
        public string RegnskabAngivelseRevisorbistandArtKode {
            get {
                return this.regnskabAngivelseRevisorbistandArtKodeField;
            }
            set {
                this.regnskabAngivelseRevisorbistandArtKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=6)]
        public string RegnskabAngivelseRevisorerklaeringKode {
            get {
                return this.regnskabAngivelseRevisorerklaeringKodeField;
            }
            set {
                this.regnskabAngivelseRevisorerklaeringKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=7)]
        public string RegnskabAngivelseRevisorforbeholdKode {
            get {
                return this.regnskabAngivelseRevisorforbeholdKodeField;
            }
            set {
                this.regnskabAngivelseRevisorforbeholdKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=8)]
        public string RegnskabAngivelsePrivateAndeleArtKode {
            get {
                return this.regnskabAngivelsePrivateAndeleArtKodeField;
            }
            set {
                this.regnskabAngivelsePrivateAndeleArtKodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=9)]
        public bool RegnskabAngivelseGaeldseftergivelseIndikator {
            get {
                return this.regnskabAngivelseGaeldseftergivelseIndikatorField;
            }
            set {
                this.regnskabAngivelseGaeldseftergivelseIndikatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegnskabAngivelseGaeldseftergivelseIndikatorSpecified {
            get {
                return this.regnskabAngivelseGaeldseftergivelseIndikatorFieldSpecified;
            }
            set {
                this.regnskabAngivelseGaeldseftergivelseIndikatorFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt {
        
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
    public partial class PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;

        [System.Xml.Serialization.XmlElementAttribute("VirksomhedSENummerIdentifikator", typeof(string), Namespace="http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PersonCivilRegistrationIdentifier", typeof(string), Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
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
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }
}
