namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class KapitalIndkomstStrukturType {
        
        private decimal kapitalindkomstAndenGaeldSURenteudgiftBeloebField;
        
        private bool kapitalindkomstAndenGaeldSURenteudgiftBeloebFieldSpecified;
        
        private decimal kapitalindkomstAndenKapitalindkomstBeloebField;
        
        private bool kapitalindkomstAndenKapitalindkomstBeloebFieldSpecified;
        
        private decimal kapitalindkomstAndenKapitalindkomstVirksomhedBeloebField;
        
        private bool kapitalindkomstAndenKapitalindkomstVirksomhedBeloebFieldSpecified;
        
        private decimal kapitalindkomstEjendomsavanceBeloebField;
        
        private bool kapitalindkomstEjendomsavanceBeloebFieldSpecified;
        
        private decimal kapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebField;
        
        private bool kapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebFieldSpecified;
        
        private decimal kapitalindkomstGevinstTabObligationerEjMarkedBeloebField;
        
        private bool kapitalindkomstGevinstTabObligationerEjMarkedBeloebFieldSpecified;
        
        private decimal kapitalindkomstGevinstTabObligationerMarkedBeloebField;
        
        private bool kapitalindkomstGevinstTabObligationerMarkedBeloebFieldSpecified;
        
        private decimal kapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebField;
        
        private bool kapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebFieldSpecified;
        
        private decimal kapitalindkomstNettolejeindtaegtBeloebField;
        
        private bool kapitalindkomstNettolejeindtaegtBeloebFieldSpecified;
        
        private decimal kapitalindkomstOverskudOphoerSkibsvirksomhedBeloebField;
        
        private bool kapitalindkomstOverskudOphoerSkibsvirksomhedBeloebFieldSpecified;
        
        private decimal kapitalindkomstOverskudSkibsvirksomhedBeloebField;
        
        private bool kapitalindkomstOverskudSkibsvirksomhedBeloebFieldSpecified;
        
        private decimal kapitalindkomstPengeinstitutRenteudgiftBeloebField;
        
        private bool kapitalindkomstPengeinstitutRenteudgiftBeloebFieldSpecified;
        
        private decimal kapitalindkomstRealkreditinstitutRenteudgiftBeloebField;
        
        private bool kapitalindkomstRealkreditinstitutRenteudgiftBeloebFieldSpecified;
        
        private decimal kapitalindkomstRenteindtaegtBeloebField;
        
        private bool kapitalindkomstRenteindtaegtBeloebFieldSpecified;
        
        private decimal kapitalindkomstRentekorrektionBeloebField;
        
        private bool kapitalindkomstRentekorrektionBeloebFieldSpecified;
        
        private decimal kapitalindkomstReservefondsudlodningVaerdistigningBeloebField;
        
        private bool kapitalindkomstReservefondsudlodningVaerdistigningBeloebFieldSpecified;
        
        private decimal kapitalindkomstStudielaanRenteudgiftBeloebField;
        
        private bool kapitalindkomstStudielaanRenteudgiftBeloebFieldSpecified;
        
        private decimal kapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebField;
        
        private bool kapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebFieldSpecified;
        
        private decimal kapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebField;
        
        private bool kapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebFieldSpecified;
        
        private decimal kapitalindkomstVirksomhedRenteudgiftBeloebField;
        
        private bool kapitalindkomstVirksomhedRenteudgiftBeloebFieldSpecified;
        
        private decimal kapitalindkomstKapitalafkastordningenBeloebField;
        
        private bool kapitalindkomstKapitalafkastordningenBeloebFieldSpecified;
        
        private decimal kapitalindkomstKapitalafkastVirksomhedordningenBeloebField;
        
        private bool kapitalindkomstKapitalafkastVirksomhedordningenBeloebFieldSpecified;
        
        private decimal kapitalindkomstGevinstTabObligationerInvesteringforeningBeloebField;
        
        private bool kapitalindkomstGevinstTabObligationerInvesteringforeningBeloebFieldSpecified;
        
        private decimal kapitalindkomstFinansielleKontrakterBeloebField;
        
        private bool kapitalindkomstFinansielleKontrakterBeloebFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public decimal KapitalindkomstAndenGaeldSURenteudgiftBeloeb {
            get {
                return this.kapitalindkomstAndenGaeldSURenteudgiftBeloebField;
            }
            set {
                this.kapitalindkomstAndenGaeldSURenteudgiftBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstAndenGaeldSURenteudgiftBeloebSpecified {
            get {
                return this.kapitalindkomstAndenGaeldSURenteudgiftBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstAndenGaeldSURenteudgiftBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal KapitalindkomstAndenKapitalindkomstBeloeb {
            get {
                return this.kapitalindkomstAndenKapitalindkomstBeloebField;
            }
            set {
                this.kapitalindkomstAndenKapitalindkomstBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstAndenKapitalindkomstBeloebSpecified {
            get {
                return this.kapitalindkomstAndenKapitalindkomstBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstAndenKapitalindkomstBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=2)]
        public decimal KapitalindkomstAndenKapitalindkomstVirksomhedBeloeb {
            get {
                return this.kapitalindkomstAndenKapitalindkomstVirksomhedBeloebField;
            }
            set {
                this.kapitalindkomstAndenKapitalindkomstVirksomhedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstAndenKapitalindkomstVirksomhedBeloebSpecified {
            get {
                return this.kapitalindkomstAndenKapitalindkomstVirksomhedBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstAndenKapitalindkomstVirksomhedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public decimal KapitalindkomstEjendomsavanceBeloeb {
            get {
                return this.kapitalindkomstEjendomsavanceBeloebField;
            }
            set {
                this.kapitalindkomstEjendomsavanceBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstEjendomsavanceBeloebSpecified {
            get {
                return this.kapitalindkomstEjendomsavanceBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstEjendomsavanceBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=4)]
        public decimal KapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloeb {
            get {
                return this.kapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebField;
            }
            set {
                this.kapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebSpecified {
            get {
                return this.kapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstGevinstTabAktierBevisInvesteringsselskabBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=5)]
        public decimal KapitalindkomstGevinstTabObligationerEjMarkedBeloeb {
            get {
                return this.kapitalindkomstGevinstTabObligationerEjMarkedBeloebField;
            }
            set {
                this.kapitalindkomstGevinstTabObligationerEjMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstGevinstTabObligationerEjMarkedBeloebSpecified {
            get {
                return this.kapitalindkomstGevinstTabObligationerEjMarkedBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstGevinstTabObligationerEjMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=6)]
        public decimal KapitalindkomstGevinstTabObligationerMarkedBeloeb {
            get {
                return this.kapitalindkomstGevinstTabObligationerMarkedBeloebField;
            }
            set {
                this.kapitalindkomstGevinstTabObligationerMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstGevinstTabObligationerMarkedBeloebSpecified {
            get {
                return this.kapitalindkomstGevinstTabObligationerMarkedBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstGevinstTabObligationerMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=7)]
        public decimal KapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloeb {
            get {
                return this.kapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebField;
            }
            set {
                this.kapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebSpecified {
            get {
                return this.kapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstGruppelivsforsikringLegatPersonaleGoderBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=8)]
        public decimal KapitalindkomstNettolejeindtaegtBeloeb {
            get {
                return this.kapitalindkomstNettolejeindtaegtBeloebField;
            }
            set {
                this.kapitalindkomstNettolejeindtaegtBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstNettolejeindtaegtBeloebSpecified {
            get {
                return this.kapitalindkomstNettolejeindtaegtBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstNettolejeindtaegtBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=9)]
        public decimal KapitalindkomstOverskudOphoerSkibsvirksomhedBeloeb {
            get {
                return this.kapitalindkomstOverskudOphoerSkibsvirksomhedBeloebField;
            }
            set {
                this.kapitalindkomstOverskudOphoerSkibsvirksomhedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstOverskudOphoerSkibsvirksomhedBeloebSpecified {
            get {
                return this.kapitalindkomstOverskudOphoerSkibsvirksomhedBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstOverskudOphoerSkibsvirksomhedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=10)]
        public decimal KapitalindkomstOverskudSkibsvirksomhedBeloeb {
            get {
                return this.kapitalindkomstOverskudSkibsvirksomhedBeloebField;
            }
            set {
                this.kapitalindkomstOverskudSkibsvirksomhedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstOverskudSkibsvirksomhedBeloebSpecified {
            get {
                return this.kapitalindkomstOverskudSkibsvirksomhedBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstOverskudSkibsvirksomhedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=11)]
        public decimal KapitalindkomstPengeinstitutRenteudgiftBeloeb {
            get {
                return this.kapitalindkomstPengeinstitutRenteudgiftBeloebField;
            }
            set {
                this.kapitalindkomstPengeinstitutRenteudgiftBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstPengeinstitutRenteudgiftBeloebSpecified {
            get {
                return this.kapitalindkomstPengeinstitutRenteudgiftBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstPengeinstitutRenteudgiftBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=12)]
        public decimal KapitalindkomstRealkreditinstitutRenteudgiftBeloeb {
            get {
                return this.kapitalindkomstRealkreditinstitutRenteudgiftBeloebField;
            }
            set {
                this.kapitalindkomstRealkreditinstitutRenteudgiftBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstRealkreditinstitutRenteudgiftBeloebSpecified {
            get {
                return this.kapitalindkomstRealkreditinstitutRenteudgiftBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstRealkreditinstitutRenteudgiftBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=13)]
        public decimal KapitalindkomstRenteindtaegtBeloeb {
            get {
                return this.kapitalindkomstRenteindtaegtBeloebField;
            }
            set {
                this.kapitalindkomstRenteindtaegtBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstRenteindtaegtBeloebSpecified {
            get {
                return this.kapitalindkomstRenteindtaegtBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstRenteindtaegtBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=14)]
        public decimal KapitalindkomstRentekorrektionBeloeb {
            get {
                return this.kapitalindkomstRentekorrektionBeloebField;
            }
            set {
                this.kapitalindkomstRentekorrektionBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstRentekorrektionBeloebSpecified {
            get {
                return this.kapitalindkomstRentekorrektionBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstRentekorrektionBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=15)]
        public decimal KapitalindkomstReservefondsudlodningVaerdistigningBeloeb {
            get {
                return this.kapitalindkomstReservefondsudlodningVaerdistigningBeloebField;
            }
            set {
                this.kapitalindkomstReservefondsudlodningVaerdistigningBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstReservefondsudlodningVaerdistigningBeloebSpecified {
            get {
                return this.kapitalindkomstReservefondsudlodningVaerdistigningBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstReservefondsudlodningVaerdistigningBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=16)]
        public decimal KapitalindkomstStudielaanRenteudgiftBeloeb {
            get {
                return this.kapitalindkomstStudielaanRenteudgiftBeloebField;
            }
            set {
                this.kapitalindkomstStudielaanRenteudgiftBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstStudielaanRenteudgiftBeloebSpecified {
            get {
                return this.kapitalindkomstStudielaanRenteudgiftBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstStudielaanRenteudgiftBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=17)]
        public decimal KapitalindkomstUdbytteUdlodningInvesteringsforeningBeloeb {
            get {
                return this.kapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebField;
            }
            set {
                this.kapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebSpecified {
            get {
                return this.kapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstUdbytteUdlodningInvesteringsforeningBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=18)]
        public decimal KapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloeb {
            get {
                return this.kapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebField;
            }
            set {
                this.kapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebSpecified {
            get {
                return this.kapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstUdlodningInvesteringsforeningVirksomhedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=19)]
        public decimal KapitalindkomstVirksomhedRenteudgiftBeloeb {
            get {
                return this.kapitalindkomstVirksomhedRenteudgiftBeloebField;
            }
            set {
                this.kapitalindkomstVirksomhedRenteudgiftBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstVirksomhedRenteudgiftBeloebSpecified {
            get {
                return this.kapitalindkomstVirksomhedRenteudgiftBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstVirksomhedRenteudgiftBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=20)]
        public decimal KapitalindkomstKapitalafkastordningenBeloeb {
            get {
                return this.kapitalindkomstKapitalafkastordningenBeloebField;
            }
            set {
                this.kapitalindkomstKapitalafkastordningenBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstKapitalafkastordningenBeloebSpecified {
            get {
                return this.kapitalindkomstKapitalafkastordningenBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstKapitalafkastordningenBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=21)]
        public decimal KapitalindkomstKapitalafkastVirksomhedordningenBeloeb {
            get {
                return this.kapitalindkomstKapitalafkastVirksomhedordningenBeloebField;
            }
            set {
                this.kapitalindkomstKapitalafkastVirksomhedordningenBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstKapitalafkastVirksomhedordningenBeloebSpecified {
            get {
                return this.kapitalindkomstKapitalafkastVirksomhedordningenBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstKapitalafkastVirksomhedordningenBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=22)]
        public decimal KapitalindkomstGevinstTabObligationerInvesteringforeningBeloeb {
            get {
                return this.kapitalindkomstGevinstTabObligationerInvesteringforeningBeloebField;
            }
            set {
                this.kapitalindkomstGevinstTabObligationerInvesteringforeningBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstGevinstTabObligationerInvesteringforeningBeloebSpecified {
            get {
                return this.kapitalindkomstGevinstTabObligationerInvesteringforeningBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstGevinstTabObligationerInvesteringforeningBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=23)]
        public decimal KapitalindkomstFinansielleKontrakterBeloeb {
            get {
                return this.kapitalindkomstFinansielleKontrakterBeloebField;
            }
            set {
                this.kapitalindkomstFinansielleKontrakterBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KapitalindkomstFinansielleKontrakterBeloebSpecified {
            get {
                return this.kapitalindkomstFinansielleKontrakterBeloebFieldSpecified;
            }
            set {
                this.kapitalindkomstFinansielleKontrakterBeloebFieldSpecified = value;
            }
        }
    }
}
