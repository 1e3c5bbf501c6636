namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret

{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1067.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonligIndkomstStrukturType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal arbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebField;
        
        private bool arbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebFieldSpecified;
        
        private decimal personligIndkomstOevrigeFradragPersonligIndkomstBeloebField;
        
        private bool personligIndkomstOevrigeFradragPersonligIndkomstBeloebFieldSpecified;
        
        private decimal personligIndkomstAndenPersonligIndkomstBeloebField;
        
        private bool personligIndkomstAndenPersonligIndkomstBeloebFieldSpecified;
        
        private decimal personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebField;
        
        private bool personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebFieldSpecified;
        
        private decimal personligIndkomstFradragGaesteStuderendeEfterBeloebField;
        
        private bool personligIndkomstFradragGaesteStuderendeEfterBeloebFieldSpecified;
        
        private decimal personligIndkomstFradragGaesteStuderendeFoerBeloebField;
        
        private bool personligIndkomstFradragGaesteStuderendeFoerBeloebFieldSpecified;
        
        private decimal personligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebField;
        
        private bool personligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebFieldSpecified;
        
        private decimal personligIndkomstFradragIndskudIvaerksaetterKontoBeloebField;
        
        private bool personligIndkomstFradragIndskudIvaerksaetterKontoBeloebFieldSpecified;
        
        private decimal personligIndkomstFradragMedarbejdendeAegtefaelleBeloebField;
        
        private bool personligIndkomstFradragMedarbejdendeAegtefaelleBeloebFieldSpecified;
        
        private decimal personligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebField;
        
        private bool personligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebFieldSpecified;
        
        private decimal personligIndkomstHaedersGaverBeloebField;
        
        private bool personligIndkomstHaedersGaverBeloebFieldSpecified;
        
        private decimal personligIndkomstHaevningEtableringsKontoBeloebField;
        
        private bool personligIndkomstHaevningEtableringsKontoBeloebFieldSpecified;
        
        private decimal personligIndkomstHaevningIvaerksaetterKontoBeloebField;
        
        private bool personligIndkomstHaevningIvaerksaetterKontoBeloebFieldSpecified;
        
        private decimal personligIndkomstHonorarBeloebField;
        
        private bool personligIndkomstHonorarBeloebFieldSpecified;
        
        private decimal personligIndkomstHonorarEfterAMBidragBeloebField;
        
        private bool personligIndkomstHonorarEfterAMBidragBeloebFieldSpecified;
        
        private decimal personligIndkomstIndkomstVirksomhedsBeskatningBeloebField;
        
        private bool personligIndkomstIndkomstVirksomhedsBeskatningBeloebFieldSpecified;
        
        private decimal personligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebField;
        
        private bool personligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebFieldSpecified;
        
        private decimal personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebField;
        
        private bool personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebFieldSpecified;
        
        private decimal personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebField;
        
        private bool personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebFieldSpecified;
        
        private decimal personligIndkomstKapitalafkastAktierAnparterBeloebField;
        
        private bool personligIndkomstKapitalafkastAktierAnparterBeloebFieldSpecified;
        
        private decimal personligIndkomstLoenIndkomstBeloebField;
        
        private bool personligIndkomstLoenIndkomstBeloebFieldSpecified;
        
        private decimal personligIndkomstLoenIndkomstEfterAMBeloebField;
        
        private bool personligIndkomstLoenIndkomstEfterAMBeloebFieldSpecified;
        
        private decimal personligIndkomstOverskudVirksomhedUdlejningEjendomBeloebField;
        
        private bool personligIndkomstOverskudVirksomhedUdlejningEjendomBeloebFieldSpecified;
        
        private decimal personligIndkomstPensionDagpengeStipendieBeloebField;
        
        private bool personligIndkomstPensionDagpengeStipendieBeloebFieldSpecified;
        
        private decimal personligIndkomstPrivatDagplejeHushjaelpBeloebField;
        
        private bool personligIndkomstPrivatDagplejeHushjaelpBeloebFieldSpecified;
        
        private decimal personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebField;
        
        private bool personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebFieldSpecified;
        
        private decimal personligIndkomstPrivatLivsvarigPensionsOrdningBeloebField;
        
        private bool personligIndkomstPrivatLivsvarigPensionsOrdningBeloebFieldSpecified;
        
        private decimal personligIndkomstRenteIndtaegtVirksomhedBeloebField;
        
        private bool personligIndkomstRenteIndtaegtVirksomhedBeloebFieldSpecified;
        
        private decimal personligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebField;
        
        private bool personligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebFieldSpecified;
        
        private decimal personligIndkomstTotalEfterAMBidragBeloebField;
        
        private bool personligIndkomstTotalEfterAMBidragBeloebFieldSpecified;
        
        private decimal personligIndkomstUnderholdsbidragBeloebField;
        
        private bool personligIndkomstUnderholdsbidragBeloebFieldSpecified;
        
        private decimal personligIndkomstUnderskudVirksomhedBeloebField;
        
        private bool personligIndkomstUnderskudVirksomhedBeloebFieldSpecified;
        
        private decimal personligIndkomstVirksomhedsBeskatningKonjunkturBeloebField;
        
        private bool personligIndkomstVirksomhedsBeskatningKonjunkturBeloebFieldSpecified;
        
        private PersonligIndkomstStrukturTypeKonjunkturUdligning[] konjunkturUdligningListeField;
        
        private decimal personligIndkomstOverfoertKonjunkturUdligningSumBeloebField;
        
        private bool personligIndkomstOverfoertKonjunkturUdligningSumBeloebFieldSpecified;
        
        private PersonligIndkomstStrukturTypeOpsparetOverskud[] opsparetOverskudListeField;
        
        private decimal personligIndkomstOverfoertOpsparetOverskudSumBeloebField;
        
        private bool personligIndkomstOverfoertOpsparetOverskudSumBeloebFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public decimal ArbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloeb {
            get {
                return this.arbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebField;
            }
            set {
                this.arbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebField = value;
                this.RaisePropertyChanged("ArbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebSpecified {
            get {
                return this.arbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebFieldSpecified;
            }
            set {
                this.arbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebFieldSpecified = value;
                this.RaisePropertyChanged("ArbejdsgiverAdministreretBidragIndskudPaaAlderpensionBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal PersonligIndkomstOevrigeFradragPersonligIndkomstBeloeb {
            get {
                return this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebField;
            }
            set {
                this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstOevrigeFradragPersonligIndkomstBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOevrigeFradragPersonligIndkomstBeloebSpecified {
            get {
                return this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstOevrigeFradragPersonligIndkomstBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstOevrigeFradragPersonligIndkomstBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=2)]
        public decimal PersonligIndkomstAndenPersonligIndkomstBeloeb {
            get {
                return this.personligIndkomstAndenPersonligIndkomstBeloebField;
            }
            set {
                this.personligIndkomstAndenPersonligIndkomstBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstAndenPersonligIndkomstBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstAndenPersonligIndkomstBeloebSpecified {
            get {
                return this.personligIndkomstAndenPersonligIndkomstBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstAndenPersonligIndkomstBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstAndenPersonligIndkomstBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public decimal PersonligIndkomstAndenPersonligIndkomstEfterAMBidragBeloeb {
            get {
                return this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebField;
            }
            set {
                this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstAndenPersonligIndkomstEfterAMBidragBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebSpecified {
            get {
                return this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstAndenPersonligIndkomstEfterAMBidragBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=4)]
        public decimal PersonligIndkomstFradragGaesteStuderendeEfterBeloeb {
            get {
                return this.personligIndkomstFradragGaesteStuderendeEfterBeloebField;
            }
            set {
                this.personligIndkomstFradragGaesteStuderendeEfterBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragGaesteStuderendeEfterBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragGaesteStuderendeEfterBeloebSpecified {
            get {
                return this.personligIndkomstFradragGaesteStuderendeEfterBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstFradragGaesteStuderendeEfterBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragGaesteStuderendeEfterBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=5)]
        public decimal PersonligIndkomstFradragGaesteStuderendeFoerBeloeb {
            get {
                return this.personligIndkomstFradragGaesteStuderendeFoerBeloebField;
            }
            set {
                this.personligIndkomstFradragGaesteStuderendeFoerBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragGaesteStuderendeFoerBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragGaesteStuderendeFoerBeloebSpecified {
            get {
                return this.personligIndkomstFradragGaesteStuderendeFoerBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstFradragGaesteStuderendeFoerBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragGaesteStuderendeFoerBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=6)]
        public decimal PersonligIndkomstFradragIndbetalingFoerPensionsOrdningBeloeb {
            get {
                return this.personligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebField;
            }
            set {
                this.personligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragIndbetalingFoerPensionsOrdningBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebSpecified {
            get {
                return this.personligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragIndbetalingFoerPensionsOrdningBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=7)]
        public decimal PersonligIndkomstFradragIndskudIvaerksaetterKontoBeloeb {
            get {
                return this.personligIndkomstFradragIndskudIvaerksaetterKontoBeloebField;
            }
            set {
                this.personligIndkomstFradragIndskudIvaerksaetterKontoBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragIndskudIvaerksaetterKontoBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragIndskudIvaerksaetterKontoBeloebSpecified {
            get {
                return this.personligIndkomstFradragIndskudIvaerksaetterKontoBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstFradragIndskudIvaerksaetterKontoBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragIndskudIvaerksaetterKontoBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=8)]
        public decimal PersonligIndkomstFradragMedarbejdendeAegtefaelleBeloeb {
            get {
                return this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebField;
            }
            set {
                this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragMedarbejdendeAegtefaelleBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstFradragMedarbejdendeAegtefaelleBeloebSpecified {
            get {
                return this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstFradragMedarbejdendeAegtefaelleBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstFradragMedarbejdendeAegtefaelleBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=9)]
        public decimal PersonligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloeb {
            get {
                return this.personligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebField;
            }
            set {
                this.personligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebSpecified {
            get {
                return this.personligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstGruppeLivsForsikringLegatPersonaleGoderBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=10)]
        public decimal PersonligIndkomstHaedersGaverBeloeb {
            get {
                return this.personligIndkomstHaedersGaverBeloebField;
            }
            set {
                this.personligIndkomstHaedersGaverBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstHaedersGaverBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHaedersGaverBeloebSpecified {
            get {
                return this.personligIndkomstHaedersGaverBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstHaedersGaverBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstHaedersGaverBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=11)]
        public decimal PersonligIndkomstHaevningEtableringsKontoBeloeb {
            get {
                return this.personligIndkomstHaevningEtableringsKontoBeloebField;
            }
            set {
                this.personligIndkomstHaevningEtableringsKontoBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstHaevningEtableringsKontoBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHaevningEtableringsKontoBeloebSpecified {
            get {
                return this.personligIndkomstHaevningEtableringsKontoBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstHaevningEtableringsKontoBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstHaevningEtableringsKontoBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=12)]
        public decimal PersonligIndkomstHaevningIvaerksaetterKontoBeloeb {
            get {
                return this.personligIndkomstHaevningIvaerksaetterKontoBeloebField;
            }
            set {
                this.personligIndkomstHaevningIvaerksaetterKontoBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstHaevningIvaerksaetterKontoBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHaevningIvaerksaetterKontoBeloebSpecified {
            get {
                return this.personligIndkomstHaevningIvaerksaetterKontoBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstHaevningIvaerksaetterKontoBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstHaevningIvaerksaetterKontoBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=13)]
        public decimal PersonligIndkomstHonorarBeloeb {
            get {
                return this.personligIndkomstHonorarBeloebField;
            }
            set {
                this.personligIndkomstHonorarBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstHonorarBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHonorarBeloebSpecified {
            get {
                return this.personligIndkomstHonorarBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstHonorarBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstHonorarBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=14)]
        public decimal PersonligIndkomstHonorarEfterAMBidragBeloeb {
            get {
                return this.personligIndkomstHonorarEfterAMBidragBeloebField;
            }
            set {
                this.personligIndkomstHonorarEfterAMBidragBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstHonorarEfterAMBidragBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstHonorarEfterAMBidragBeloebSpecified {
            get {
                return this.personligIndkomstHonorarEfterAMBidragBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstHonorarEfterAMBidragBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstHonorarEfterAMBidragBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=15)]
        public decimal PersonligIndkomstIndkomstVirksomhedsBeskatningBeloeb {
            get {
                return this.personligIndkomstIndkomstVirksomhedsBeskatningBeloebField;
            }
            set {
                this.personligIndkomstIndkomstVirksomhedsBeskatningBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstIndkomstVirksomhedsBeskatningBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstIndkomstVirksomhedsBeskatningBeloebSpecified {
            get {
                return this.personligIndkomstIndkomstVirksomhedsBeskatningBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstIndkomstVirksomhedsBeskatningBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstIndkomstVirksomhedsBeskatningBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=16)]
        public decimal PersonligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloeb {
            get {
                return this.personligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebField;
            }
            set {
                this.personligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebSpecified {
            get {
                return this.personligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstIndkomstVirksomhedsBeskatningEfterAMBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=17)]
        public decimal PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloeb {
            get {
                return this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebField;
            }
            set {
                this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebSpecified {
            get {
                return this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=18)]
        public decimal PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloeb {
            get {
                return this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebField;
            }
            set {
                this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebSpecified {
            get {
                return this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstJubilaeumsGratialeFratraedelsesGodtgoerelseEfterAMBidragBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=19)]
        public decimal PersonligIndkomstKapitalafkastAktierAnparterBeloeb {
            get {
                return this.personligIndkomstKapitalafkastAktierAnparterBeloebField;
            }
            set {
                this.personligIndkomstKapitalafkastAktierAnparterBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstKapitalafkastAktierAnparterBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstKapitalafkastAktierAnparterBeloebSpecified {
            get {
                return this.personligIndkomstKapitalafkastAktierAnparterBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstKapitalafkastAktierAnparterBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstKapitalafkastAktierAnparterBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=20)]
        public decimal PersonligIndkomstLoenIndkomstBeloeb {
            get {
                return this.personligIndkomstLoenIndkomstBeloebField;
            }
            set {
                this.personligIndkomstLoenIndkomstBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstLoenIndkomstBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstLoenIndkomstBeloebSpecified {
            get {
                return this.personligIndkomstLoenIndkomstBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstLoenIndkomstBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstLoenIndkomstBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=21)]
        public decimal PersonligIndkomstLoenIndkomstEfterAMBeloeb {
            get {
                return this.personligIndkomstLoenIndkomstEfterAMBeloebField;
            }
            set {
                this.personligIndkomstLoenIndkomstEfterAMBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstLoenIndkomstEfterAMBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified {
            get {
                return this.personligIndkomstLoenIndkomstEfterAMBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstLoenIndkomstEfterAMBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstLoenIndkomstEfterAMBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=22)]
        public decimal PersonligIndkomstOverskudVirksomhedUdlejningEjendomBeloeb {
            get {
                return this.personligIndkomstOverskudVirksomhedUdlejningEjendomBeloebField;
            }
            set {
                this.personligIndkomstOverskudVirksomhedUdlejningEjendomBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstOverskudVirksomhedUdlejningEjendomBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOverskudVirksomhedUdlejningEjendomBeloebSpecified {
            get {
                return this.personligIndkomstOverskudVirksomhedUdlejningEjendomBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstOverskudVirksomhedUdlejningEjendomBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstOverskudVirksomhedUdlejningEjendomBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=23)]
        public decimal PersonligIndkomstPensionDagpengeStipendieBeloeb {
            get {
                return this.personligIndkomstPensionDagpengeStipendieBeloebField;
            }
            set {
                this.personligIndkomstPensionDagpengeStipendieBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstPensionDagpengeStipendieBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPensionDagpengeStipendieBeloebSpecified {
            get {
                return this.personligIndkomstPensionDagpengeStipendieBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstPensionDagpengeStipendieBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstPensionDagpengeStipendieBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=24)]
        public decimal PersonligIndkomstPrivatDagplejeHushjaelpBeloeb {
            get {
                return this.personligIndkomstPrivatDagplejeHushjaelpBeloebField;
            }
            set {
                this.personligIndkomstPrivatDagplejeHushjaelpBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstPrivatDagplejeHushjaelpBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPrivatDagplejeHushjaelpBeloebSpecified {
            get {
                return this.personligIndkomstPrivatDagplejeHushjaelpBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstPrivatDagplejeHushjaelpBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstPrivatDagplejeHushjaelpBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=25)]
        public decimal PersonligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloeb {
            get {
                return this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebField;
            }
            set {
                this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebSpecified {
            get {
                return this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstPrivatDagplejeHushjaelpEfterAMBidragBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=26)]
        public decimal PersonligIndkomstPrivatLivsvarigPensionsOrdningBeloeb {
            get {
                return this.personligIndkomstPrivatLivsvarigPensionsOrdningBeloebField;
            }
            set {
                this.personligIndkomstPrivatLivsvarigPensionsOrdningBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstPrivatLivsvarigPensionsOrdningBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstPrivatLivsvarigPensionsOrdningBeloebSpecified {
            get {
                return this.personligIndkomstPrivatLivsvarigPensionsOrdningBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstPrivatLivsvarigPensionsOrdningBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstPrivatLivsvarigPensionsOrdningBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=27)]
        public decimal PersonligIndkomstRenteIndtaegtVirksomhedBeloeb {
            get {
                return this.personligIndkomstRenteIndtaegtVirksomhedBeloebField;
            }
            set {
                this.personligIndkomstRenteIndtaegtVirksomhedBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstRenteIndtaegtVirksomhedBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstRenteIndtaegtVirksomhedBeloebSpecified {
            get {
                return this.personligIndkomstRenteIndtaegtVirksomhedBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstRenteIndtaegtVirksomhedBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstRenteIndtaegtVirksomhedBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=28)]
        public decimal PersonligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloeb {
            get {
                return this.personligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebField;
            }
            set {
                this.personligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebSpecified {
            get {
                return this.personligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstTilbageBetalingKontantHjaelpIntroYdelseBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=29)]
        public decimal PersonligIndkomstTotalEfterAMBidragBeloeb {
            get {
                return this.personligIndkomstTotalEfterAMBidragBeloebField;
            }
            set {
                this.personligIndkomstTotalEfterAMBidragBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstTotalEfterAMBidragBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstTotalEfterAMBidragBeloebSpecified {
            get {
                return this.personligIndkomstTotalEfterAMBidragBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstTotalEfterAMBidragBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstTotalEfterAMBidragBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=30)]
        public decimal PersonligIndkomstUnderholdsbidragBeloeb {
            get {
                return this.personligIndkomstUnderholdsbidragBeloebField;
            }
            set {
                this.personligIndkomstUnderholdsbidragBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstUnderholdsbidragBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstUnderholdsbidragBeloebSpecified {
            get {
                return this.personligIndkomstUnderholdsbidragBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstUnderholdsbidragBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstUnderholdsbidragBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=31)]
        public decimal PersonligIndkomstUnderskudVirksomhedBeloeb {
            get {
                return this.personligIndkomstUnderskudVirksomhedBeloebField;
            }
            set {
                this.personligIndkomstUnderskudVirksomhedBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstUnderskudVirksomhedBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstUnderskudVirksomhedBeloebSpecified {
            get {
                return this.personligIndkomstUnderskudVirksomhedBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstUnderskudVirksomhedBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstUnderskudVirksomhedBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=32)]
        public decimal PersonligIndkomstVirksomhedsBeskatningKonjunkturBeloeb {
            get {
                return this.personligIndkomstVirksomhedsBeskatningKonjunkturBeloebField;
            }
            set {
                this.personligIndkomstVirksomhedsBeskatningKonjunkturBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstVirksomhedsBeskatningKonjunkturBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstVirksomhedsBeskatningKonjunkturBeloebSpecified {
            get {
                return this.personligIndkomstVirksomhedsBeskatningKonjunkturBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstVirksomhedsBeskatningKonjunkturBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstVirksomhedsBeskatningKonjunkturBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=33)]
        [System.Xml.Serialization.XmlArrayItemAttribute("KonjunkturUdligning", IsNullable=false)]
        public PersonligIndkomstStrukturTypeKonjunkturUdligning[] KonjunkturUdligningListe {
            get {
                return this.konjunkturUdligningListeField;
            }
            set {
                this.konjunkturUdligningListeField = value;
                this.RaisePropertyChanged("KonjunkturUdligningListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=34)]
        public decimal PersonligIndkomstOverfoertKonjunkturUdligningSumBeloeb {
            get {
                return this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebField;
            }
            set {
                this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstOverfoertKonjunkturUdligningSumBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOverfoertKonjunkturUdligningSumBeloebSpecified {
            get {
                return this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstOverfoertKonjunkturUdligningSumBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstOverfoertKonjunkturUdligningSumBeloebSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=35)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OpsparetOverskud", IsNullable=false)]
        public PersonligIndkomstStrukturTypeOpsparetOverskud[] OpsparetOverskudListe {
            get {
                return this.opsparetOverskudListeField;
            }
            set {
                this.opsparetOverskudListeField = value;
                this.RaisePropertyChanged("OpsparetOverskudListe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=36)]
        public decimal PersonligIndkomstOverfoertOpsparetOverskudSumBeloeb {
            get {
                return this.personligIndkomstOverfoertOpsparetOverskudSumBeloebField;
            }
            set {
                this.personligIndkomstOverfoertOpsparetOverskudSumBeloebField = value;
                this.RaisePropertyChanged("PersonligIndkomstOverfoertOpsparetOverskudSumBeloeb");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PersonligIndkomstOverfoertOpsparetOverskudSumBeloebSpecified {
            get {
                return this.personligIndkomstOverfoertOpsparetOverskudSumBeloebFieldSpecified;
            }
            set {
                this.personligIndkomstOverfoertOpsparetOverskudSumBeloebFieldSpecified = value;
                this.RaisePropertyChanged("PersonligIndkomstOverfoertOpsparetOverskudSumBeloebSpecified");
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
