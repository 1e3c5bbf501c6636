namespace Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent {
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0", ConfigurationName="PersonKontrolOplysningHentServicePortType", ProtectionLevel=System.Net.Security.ProtectionLevel.Sign)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface PersonKontrolOplysningHentServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:oio:skat:personskat:ws:1.0.0:PersonKontrolOplysningHentServic" +
            "ePortType:getPersonKontrolOplysningHentRequest", ReplyAction="urn:oio:skat:personskat:ws:1.0.0:PersonKontrolOplysningHentServicePortType:g" +
            "etPersonKontrolOplysningHentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent.getPersonKontrolOplysningHentResponse getPersonKontrolOplysningHent(Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent.getPersonKontrolOplysningHentRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class HovedOplysningerSvarType {
        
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
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class AdvisStrukturType {
        
        private string advisIdentifikatorField;
        
        private string advisTekstField;
        
        /// <remarks/>
        public string AdvisIdentifikator {
            get {
                return this.advisIdentifikatorField;
            }
            set {
                this.advisIdentifikatorField = value;
            }
        }
        
        /// <remarks/>
        public string AdvisTekst {
            get {
                return this.advisTekstField;
            }
            set {
                this.advisTekstField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
    public partial class FejlStrukturType {
        
        private string fejlIdentifikatorField;
        
        private string fejlTekstField;
        
        /// <remarks/>
        public string FejlIdentifikator {
            get {
                return this.fejlIdentifikatorField;
            }
            set {
                this.fejlIdentifikatorField = value;
            }
        }
        
        /// <remarks/>
        public string FejlTekst {
            get {
                return this.fejlTekstField;
            }
            set {
                this.fejlTekstField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningAdresseStrukturType {
        
        private string postalAddressFirstLineTextField;
        
        private string postalAddressSecondLineTextField;
        
        private string postalAddressThirdLineTextField;
        
        private string postalAddressFourthLineTextField;
        
        private string postalAddressFifthLineTextField;
        
        private string postalAddressSixthLineTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/")]
        public string PostalAddressFirstLineText {
            get {
                return this.postalAddressFirstLineTextField;
            }
            set {
                this.postalAddressFirstLineTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/")]
        public string PostalAddressSecondLineText {
            get {
                return this.postalAddressSecondLineTextField;
            }
            set {
                this.postalAddressSecondLineTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/")]
        public string PostalAddressThirdLineText {
            get {
                return this.postalAddressThirdLineTextField;
            }
            set {
                this.postalAddressThirdLineTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/")]
        public string PostalAddressFourthLineText {
            get {
                return this.postalAddressFourthLineTextField;
            }
            set {
                this.postalAddressFourthLineTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/")]
        public string PostalAddressFifthLineText {
            get {
                return this.postalAddressFifthLineTextField;
            }
            set {
                this.postalAddressFifthLineTextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/")]
        public string PostalAddressSixthLineText {
            get {
                return this.postalAddressSixthLineTextField;
            }
            set {
                this.postalAddressSixthLineTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningGruppeStrukturType {
        
        private string rapportOplysningGruppeIdentifikatorField;
        
        private string rapportOplysningGruppeTekstField;
        
        private RapportOplysningSekvensStrukturType[] rapportOplysningSekvensListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningGruppeIdentifikator {
            get {
                return this.rapportOplysningGruppeIdentifikatorField;
            }
            set {
                this.rapportOplysningGruppeIdentifikatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningGruppeTekst {
            get {
                return this.rapportOplysningGruppeTekstField;
            }
            set {
                this.rapportOplysningGruppeTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningSekvensStruktur", IsNullable=false)]
        public RapportOplysningSekvensStrukturType[] RapportOplysningSekvensListe {
            get {
                return this.rapportOplysningSekvensListeField;
            }
            set {
                this.rapportOplysningSekvensListeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningSekvensStrukturType {
        
        private RapportOplysningStrukturType[] rapportOplysningStrukturListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningStruktur", IsNullable=false)]
        public RapportOplysningStrukturType[] RapportOplysningStrukturListe {
            get {
                return this.rapportOplysningStrukturListeField;
            }
            set {
                this.rapportOplysningStrukturListeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningStrukturType {
        
        private string rapportOplysningIndeksKodeField;
        
        private string rapportOplysningIndeksTekstField;
        
        private RapportOplysningIdentifikationStrukturType[] identifikationListeField;
        
        private RapportOplysningBeloebStrukturType[] beloebListeField;
        
        private RapportOplysningKvantumStrukturType[] kvantumListeField;
        
        private RapportOplysningMarkeringStrukturType[] markeringListeField;
        
        private RapportOplysningPeriodeStrukturType[] periodeListeField;
        
        private RapportOplysningProcentStrukturType[] procentListeField;
        
        private RapportOplysningReferenceStrukturType[] referenceListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningIndeksKode {
            get {
                return this.rapportOplysningIndeksKodeField;
            }
            set {
                this.rapportOplysningIndeksKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningIndeksTekst {
            get {
                return this.rapportOplysningIndeksTekstField;
            }
            set {
                this.rapportOplysningIndeksTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningIdentifikationStruktur", IsNullable=false)]
        public RapportOplysningIdentifikationStrukturType[] IdentifikationListe {
            get {
                return this.identifikationListeField;
            }
            set {
                this.identifikationListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningBeloebStruktur", IsNullable=false)]
        public RapportOplysningBeloebStrukturType[] BeloebListe {
            get {
                return this.beloebListeField;
            }
            set {
                this.beloebListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningKvantumStruktur", IsNullable=false)]
        public RapportOplysningKvantumStrukturType[] KvantumListe {
            get {
                return this.kvantumListeField;
            }
            set {
                this.kvantumListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningMarkeringStruktur", IsNullable=false)]
        public RapportOplysningMarkeringStrukturType[] MarkeringListe {
            get {
                return this.markeringListeField;
            }
            set {
                this.markeringListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningPeriodeStruktur", IsNullable=false)]
        public RapportOplysningPeriodeStrukturType[] PeriodeListe {
            get {
                return this.periodeListeField;
            }
            set {
                this.periodeListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningProcentStruktur", IsNullable=false)]
        public RapportOplysningProcentStrukturType[] ProcentListe {
            get {
                return this.procentListeField;
            }
            set {
                this.procentListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("RapportOplysningReferenceStruktur", IsNullable=false)]
        public RapportOplysningReferenceStrukturType[] ReferenceListe {
            get {
                return this.referenceListeField;
            }
            set {
                this.referenceListeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningIdentifikationStrukturType {
        
        private string rapportOplysningIdentifikationKvalifikatorKodeField;
        
        private string rapportOplysningIdentifikationKvalifikatorTekstField;
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private string rapportOplysningIdentifikationNavnField;
        
        private string rapportOplysningIdentifikationBoNavnField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningIdentifikationKvalifikatorKode {
            get {
                return this.rapportOplysningIdentifikationKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningIdentifikationKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningIdentifikationKvalifikatorTekst {
            get {
                return this.rapportOplysningIdentifikationKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningIdentifikationKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AuthorityCode", typeof(string), Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2002/06/28/")]
        [System.Xml.Serialization.XmlElementAttribute("CVRnumberIdentifier", typeof(string), Namespace="http://rep.oio.dk/cvr.dk/xml/schemas/2005/03/22/")]
        [System.Xml.Serialization.XmlElementAttribute("PersonCivilRegistrationIdentifier", typeof(string), Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/")]
        [System.Xml.Serialization.XmlElementAttribute("SkattecenterKodeIdentifikator", typeof(string), Namespace="urn:oio:skat:personskat:1.0.0")]
        [System.Xml.Serialization.XmlElementAttribute("VirksomhedSENummerIdentifikator", typeof(string), Namespace="http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/")]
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningIdentifikationNavn {
            get {
                return this.rapportOplysningIdentifikationNavnField;
            }
            set {
                this.rapportOplysningIdentifikationNavnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningIdentifikationBoNavn {
            get {
                return this.rapportOplysningIdentifikationBoNavnField;
            }
            set {
                this.rapportOplysningIdentifikationBoNavnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningBeloebStrukturType {
        
        private string rapportOplysningBeloebKvalifikatorKodeField;
        
        private string rapportOplysningBeloebKvalifikatorTekstField;
        
        private decimal rapportOplysningBeloebField;
        
        private ValutaKodeType valutaKodeField;
        
        private bool valutaKodeSpecifiedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningBeloebKvalifikatorKode {
            get {
                return this.rapportOplysningBeloebKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningBeloebKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningBeloebKvalifikatorTekst {
            get {
                return this.rapportOplysningBeloebKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningBeloebKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public decimal RapportOplysningBeloeb {
            get {
                return this.rapportOplysningBeloebField;
            }
            set {
                this.rapportOplysningBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public ValutaKodeType ValutaKode {
            get {
                return this.valutaKodeField;
            }
            set {
                this.valutaKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValutaKodeSpecified {
            get {
                return this.valutaKodeSpecifiedField;
            }
            set {
                this.valutaKodeSpecifiedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningKvantumStrukturType {
        
        private string rapportOplysningKvantumKvalifikatorKodeField;
        
        private string rapportOplysningKvantumKvalifikatorTekstField;
        
        private string enhedKodeField;
        
        private decimal maalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningKvantumKvalifikatorKode {
            get {
                return this.rapportOplysningKvantumKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningKvantumKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningKvantumKvalifikatorTekst {
            get {
                return this.rapportOplysningKvantumKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningKvantumKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string EnhedKode {
            get {
                return this.enhedKodeField;
            }
            set {
                this.enhedKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public decimal Maal {
            get {
                return this.maalField;
            }
            set {
                this.maalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningMarkeringStrukturType {
        
        private string rapportOplysningMarkeringKvalifikatorKodeField;
        
        private string rapportOplysningMarkeringKvalifikatorTekstField;
        
        private string rapportOplysningMarkeringKodeField;
        
        private string rapportOplysningMarkeringTekstField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningMarkeringKvalifikatorKode {
            get {
                return this.rapportOplysningMarkeringKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningMarkeringKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningMarkeringKvalifikatorTekst {
            get {
                return this.rapportOplysningMarkeringKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningMarkeringKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningMarkeringKode {
            get {
                return this.rapportOplysningMarkeringKodeField;
            }
            set {
                this.rapportOplysningMarkeringKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningMarkeringTekst {
            get {
                return this.rapportOplysningMarkeringTekstField;
            }
            set {
                this.rapportOplysningMarkeringTekstField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningPeriodeStrukturTypePeriode {
        
        private DateIntervalType dateIntervalField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://rep.oio.dk/xkom.dk/xml/schemas/2007/09/01/")]
        public DateIntervalType DateInterval {
            get {
                return this.dateIntervalField;
            }
            set {
                this.dateIntervalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningProcentStrukturType {
        
        private string rapportOplysningProcentKvalifikatorKodeField;
        
        private string rapportOplysningProcentKvalifikatorTekstField;
        
        private decimal rapportOplysningProcentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningProcentKvalifikatorKode {
            get {
                return this.rapportOplysningProcentKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningProcentKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningProcentKvalifikatorTekst {
            get {
                return this.rapportOplysningProcentKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningProcentKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public decimal RapportOplysningProcent {
            get {
                return this.rapportOplysningProcentField;
            }
            set {
                this.rapportOplysningProcentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0")]
    public partial class RapportOplysningReferenceStrukturType {
        
        private string rapportOplysningReferenceKvalifikatorKodeField;
        
        private string rapportOplysningReferenceKvalifikatorTekstField;
        
        private string rapportOplysningReferenceTekstField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningReferenceKvalifikatorKode {
            get {
                return this.rapportOplysningReferenceKvalifikatorKodeField;
            }
            set {
                this.rapportOplysningReferenceKvalifikatorKodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningReferenceKvalifikatorTekst {
            get {
                return this.rapportOplysningReferenceKvalifikatorTekstField;
            }
            set {
                this.rapportOplysningReferenceKvalifikatorTekstField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
        public string RapportOplysningReferenceTekst {
            get {
                return this.rapportOplysningReferenceTekstField;
            }
            set {
                this.rapportOplysningReferenceTekstField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:1.0.0")]
    public enum ValutaKodeType {
        AED, AFN, ALL, AMD, ANG, AOA, ARS, AUD, AWG, AZN, BAM, BBD, BDT, BGN, BHD, BIF, BMD, BND, BOB, BRL, BSD, BTN, BWP, BYN, BZD, CAD, CDF, CHF, CLP, CNY, COP, CRC, CUP, CVE, CZK,
        DJF, DKK, DOP, DZD, EGP, ERN, ETB, EUR, FJD, FKP, GBP, GEL, GHS, GIP, GMD, GNF, GTQ, GYD, HKD, HNL, HTG, HUF, IDR, ILS, INR, IQD, IRR, ISK, JMD, JOD, JPY, KES, KGS, KHR, KMF,
        KPW, KRW, KWD, KYD, KZT, LAK, LBP, LKR, LRD, LSL, LYD, MAD, MDL, MGA, MKD, MMK, MNT, MOP, MRU, MUR, MVR, MWK, MXN, MYR, MZN, NAD, NGN, NIO, NOK, NPR, NZD, OMR, PAB, PEN, PGK,
        PHP, PKR, PLN, PYG, QAR, RON, RSD, RUB, RWF, SAR, SBD, SCR, SDG, SEK, SGD, SHP, SLE, SOS, SRD, SSP, STN, SYP, SZL, THB, TJS, TMT, TND, TOP, TRY, TTD, TWD, TZS, UAH, UGX, USD,
        UYU, UZS, VES, VND, VUV, WST, XAF, XCD, XOF, XPF, YER, ZAR, ZMW, ZWL,
    }
}
