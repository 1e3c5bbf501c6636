namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeSelvangivelse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private ReguleretTabKontrakterKodeType reguleretTabKontrakterKodeField;
        
        private bool reguleretTabKontrakterKodeFieldSpecified;
        
        private string personSelvangivelseRevisorindberetningTekstField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
                this.RaisePropertyChanged("BeloebsfeltListe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseVirksomhedOphoerIndikator {
            get {
                return this.personSelvangivelseVirksomhedOphoerIndikatorField;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseVirksomhedOphoerIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseVirksomhedOphoerIndikatorSpecified {
            get {
                return this.personSelvangivelseVirksomhedOphoerIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseVirksomhedOphoerIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseVirksomhedOphoerTidligereIndikator {
            get {
                return this.personSelvangivelseVirksomhedOphoerTidligereIndikatorField;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerTidligereIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseVirksomhedOphoerTidligereIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified {
            get {
                return this.personSelvangivelseVirksomhedOphoerTidligereIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseVirksomhedOphoerTidligereIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseVirksomhedOphoerTidligereIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseHenstandsbegaeringIndikator {
            get {
                return this.personSelvangivelseHenstandsbegaeringIndikatorField;
            }
            set {
                this.personSelvangivelseHenstandsbegaeringIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseHenstandsbegaeringIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseHenstandsbegaeringIndikatorSpecified {
            get {
                return this.personSelvangivelseHenstandsbegaeringIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseHenstandsbegaeringIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseHenstandsbegaeringIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string PersonSelvangivelseBeskatningsordningKode {
            get {
                return this.personSelvangivelseBeskatningsordningKodeField;
            }
            set {
                this.personSelvangivelseBeskatningsordningKodeField = value;
                this.RaisePropertyChanged("PersonSelvangivelseBeskatningsordningKode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseFradragHelaarsomregningIndikator {
            get {
                return this.personSelvangivelseFradragHelaarsomregningIndikatorField;
            }
            set {
                this.personSelvangivelseFradragHelaarsomregningIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseFradragHelaarsomregningIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified {
            get {
                return this.personSelvangivelseFradragHelaarsomregningIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseFradragHelaarsomregningIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseFradragHelaarsomregningIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseRevisorindberetningIndikator {
            get {
                return this.personSelvangivelseRevisorindberetningIndikatorField;
            }
            set {
                this.personSelvangivelseRevisorindberetningIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseRevisorindberetningIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseRevisorindberetningIndikatorSpecified {
            get {
                return this.personSelvangivelseRevisorindberetningIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseRevisorindberetningIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseRevisorindberetningIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseEjendomsoplysningAcceptIndikator {
            get {
                return this.personSelvangivelseEjendomsoplysningAcceptIndikatorField;
            }
            set {
                this.personSelvangivelseEjendomsoplysningAcceptIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseEjendomsoplysningAcceptIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified {
            get {
                return this.personSelvangivelseEjendomsoplysningAcceptIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseEjendomsoplysningAcceptIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseEjendomsoplysningAcceptIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool PersonSelvangivelseEjendomsoplysningSupplementIndikator {
            get {
                return this.personSelvangivelseEjendomsoplysningSupplementIndikatorField;
            }
            set {
                this.personSelvangivelseEjendomsoplysningSupplementIndikatorField = value;
                this.RaisePropertyChanged("PersonSelvangivelseEjendomsoplysningSupplementIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified {
            get {
                return this.personSelvangivelseEjendomsoplysningSupplementIndikatorFieldSpecified;
            }
            set {
                this.personSelvangivelseEjendomsoplysningSupplementIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("PersonSelvangivelseEjendomsoplysningSupplementIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public ReguleretTabKontrakterKodeType ReguleretTabKontrakterKode {
            get {
                return this.reguleretTabKontrakterKodeField;
            }
            set {
                this.reguleretTabKontrakterKodeField = value;
                this.RaisePropertyChanged("ReguleretTabKontrakterKode");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReguleretTabKontrakterKodeSpecified {
            get {
                return this.reguleretTabKontrakterKodeFieldSpecified;
            }
            set {
                this.reguleretTabKontrakterKodeFieldSpecified = value;
                this.RaisePropertyChanged("ReguleretTabKontrakterKodeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string PersonSelvangivelseRevisorindberetningTekst {
            get {
                return this.personSelvangivelseRevisorindberetningTekstField;
            }
            set {
                this.personSelvangivelseRevisorindberetningTekstField = value;
                this.RaisePropertyChanged("PersonSelvangivelseRevisorindberetningTekst");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inValue2 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue2;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(outValue, value)));
                    inValue2 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue2, outValue) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inValue3 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue3;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(outValue, value)));
                    inValue3 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue3, outValue) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler inValue4 = this.PropertyChangedEvent;
            if ((inValue4 != null)) {
                inValue4(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeSelvangivelseBeloebsfelt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string blanketFeltNummerIdentifikatorField;
        
        private decimal selvangivelseFeltIndholdBeloebField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="integer", Namespace="http://rep.oio.dk/skat.dk/eindkomst/class/blanketfelt/xml/schemas/20071202/")]
        public string BlanketFeltNummerIdentifikator {
            get {
                return this.blanketFeltNummerIdentifikatorField;
            }
            set {
                this.blanketFeltNummerIdentifikatorField = value;
                this.RaisePropertyChanged("BlanketFeltNummerIdentifikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal SelvangivelseFeltIndholdBeloeb {
            get {
                return this.selvangivelseFeltIndholdBeloebField;
            }
            set {
                this.selvangivelseFeltIndholdBeloebField = value;
                this.RaisePropertyChanged("SelvangivelseFeltIndholdBeloeb");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inValue5 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue5;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(outValue, value)));
                    inValue5 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue5, outValue) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inValue6 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue6;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(outValue, value)));
                    inValue6 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue6, outValue) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler inValue7 = this.PropertyChangedEvent;
            if ((inValue7 != null)) {
                inValue7(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeRegnskabAngivelse : object, System.ComponentModel.INotifyPropertyChanged {
        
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
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Beloebsfelt", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt[] BeloebsfeltListe {
            get {
                return this.beloebsfeltListeField;
            }
            set {
                this.beloebsfeltListeField = value;
                this.RaisePropertyChanged("BeloebsfeltListe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator Identifikator {
            get {
                return this.identifikatorField;
            }
            set {
                this.identifikatorField = value;
                this.RaisePropertyChanged("Identifikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool RegnskabAngivelseOplysningsfritagelseIndikator {
            get {
                return this.regnskabAngivelseOplysningsfritagelseIndikatorField;
            }
            set {
                this.regnskabAngivelseOplysningsfritagelseIndikatorField = value;
                this.RaisePropertyChanged("RegnskabAngivelseOplysningsfritagelseIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegnskabAngivelseOplysningsfritagelseIndikatorSpecified {
            get {
                return this.regnskabAngivelseOplysningsfritagelseIndikatorFieldSpecified;
            }
            set {
                this.regnskabAngivelseOplysningsfritagelseIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("RegnskabAngivelseOplysningsfritagelseIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string RegnskabAngivelseOplysningsfritagelseAarsagKode {
            get {
                return this.regnskabAngivelseOplysningsfritagelseAarsagKodeField;
            }
            set {
                this.regnskabAngivelseOplysningsfritagelseAarsagKodeField = value;
                this.RaisePropertyChanged("RegnskabAngivelseOplysningsfritagelseAarsagKode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool RegnskabAngivelseRevisorbistandIndikator {
            get {
                return this.regnskabAngivelseRevisorbistandIndikatorField;
            }
            set {
                this.regnskabAngivelseRevisorbistandIndikatorField = value;
                this.RaisePropertyChanged("RegnskabAngivelseRevisorbistandIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegnskabAngivelseRevisorbistandIndikatorSpecified {
            get {
                return this.regnskabAngivelseRevisorbistandIndikatorFieldSpecified;
            }
            set {
                this.regnskabAngivelseRevisorbistandIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("RegnskabAngivelseRevisorbistandIndikatorSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string RegnskabAngivelseRevisorbistandArtKode {
            get {
                return this.regnskabAngivelseRevisorbistandArtKodeField;
            }
            set {
                this.regnskabAngivelseRevisorbistandArtKodeField = value;
                this.RaisePropertyChanged("RegnskabAngivelseRevisorbistandArtKode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string RegnskabAngivelseRevisorerklaeringKode {
            get {
                return this.regnskabAngivelseRevisorerklaeringKodeField;
            }
            set {
                this.regnskabAngivelseRevisorerklaeringKodeField = value;
                this.RaisePropertyChanged("RegnskabAngivelseRevisorerklaeringKode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string RegnskabAngivelseRevisorforbeholdKode {
            get {
                return this.regnskabAngivelseRevisorforbeholdKodeField;
            }
            set {
                this.regnskabAngivelseRevisorforbeholdKodeField = value;
                this.RaisePropertyChanged("RegnskabAngivelseRevisorforbeholdKode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public string RegnskabAngivelsePrivateAndeleArtKode {
            get {
                return this.regnskabAngivelsePrivateAndeleArtKodeField;
            }
            set {
                this.regnskabAngivelsePrivateAndeleArtKodeField = value;
                this.RaisePropertyChanged("RegnskabAngivelsePrivateAndeleArtKode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public bool RegnskabAngivelseGaeldseftergivelseIndikator {
            get {
                return this.regnskabAngivelseGaeldseftergivelseIndikatorField;
            }
            set {
                this.regnskabAngivelseGaeldseftergivelseIndikatorField = value;
                this.RaisePropertyChanged("RegnskabAngivelseGaeldseftergivelseIndikator");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RegnskabAngivelseGaeldseftergivelseIndikatorSpecified {
            get {
                return this.regnskabAngivelseGaeldseftergivelseIndikatorFieldSpecified;
            }
            set {
                this.regnskabAngivelseGaeldseftergivelseIndikatorFieldSpecified = value;
                this.RaisePropertyChanged("RegnskabAngivelseGaeldseftergivelseIndikatorSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inValue8 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue8;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(outValue, value)));
                    inValue8 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue8, outValue) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inValue9 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue9;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(outValue, value)));
                    inValue9 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue9, outValue) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler inValue10 = this.PropertyChangedEvent;
            if ((inValue10 != null)) {
                inValue10(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeRegnskabAngivelseBeloebsfelt : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string blanketFeltNummerIdentifikatorField;
        
        private decimal selvangivelseFeltIndholdBeloebField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0, DataType="integer", Namespace="http://rep.oio.dk/skat.dk/eindkomst/class/blanketfelt/xml/schemas/20071202/")]
        public string BlanketFeltNummerIdentifikator {
            get {
                return this.blanketFeltNummerIdentifikatorField;
            }
            set {
                this.blanketFeltNummerIdentifikatorField = value;
                this.RaisePropertyChanged("BlanketFeltNummerIdentifikator");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal SelvangivelseFeltIndholdBeloeb {
            get {
                return this.selvangivelseFeltIndholdBeloebField;
            }
            set {
                this.selvangivelseFeltIndholdBeloebField = value;
                this.RaisePropertyChanged("SelvangivelseFeltIndholdBeloeb");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inValue11 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue11;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(outValue, value)));
                    inValue11 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue11, outValue) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inValue12 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue12;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(outValue, value)));
                    inValue12 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue12, outValue) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler inValue13 = this.PropertyChangedEvent;
            if ((inValue13 != null)) {
                inValue13(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public class PersonSelvangivelseOpret_ITypeRegnskabAngivelseIdentifikator : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string itemField;
        
        private ItemChoiceType itemElementNameField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
        
        [System.Xml.Serialization.XmlElementAttribute("PersonCivilRegistrationIdentifier", typeof(string), Namespace="http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("VirksomhedSENummerIdentifikator", typeof(string), Namespace="http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/", Order=0)]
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
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
                this.RaisePropertyChanged("ItemElementName");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler inValue14 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue14;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(outValue, value)));
                    inValue14 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue14, outValue) == false));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler inValue15 = this.PropertyChangedEvent;
                System.ComponentModel.PropertyChangedEventHandler outValue;
                do {
                    outValue = inValue15;
                    System.ComponentModel.PropertyChangedEventHandler newValue = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(outValue, value)));
                    inValue15 = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedEvent, newValue, outValue);
                }
                while ((System.Object.ReferenceEquals(inValue15, outValue) == false));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler inValue16 = this.PropertyChangedEvent;
            if ((inValue16 != null)) {
                inValue16(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
