namespace PersonSelvangivelseOpret {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class LigningmaessigFradragStrukturType {
        
        private decimal ligningmaessigFradragAkasseBeloebField;
        
        private bool ligningmaessigFradragAkasseBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragBefordringBeloebField;
        
        private bool ligningmaessigFradragBefordringBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragBeskaeftigelsesfradragBeloebField;
        
        private bool ligningmaessigFradragBeskaeftigelsesfradragBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragBoernedagplejereFiskereBeloebField;
        
        private bool ligningmaessigFradragBoernedagplejereFiskereBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragFagligtKontingentBeloebField;
        
        private bool ligningmaessigFradragFagligtKontingentBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragGaverBeloebField;
        
        private bool ligningmaessigFradragGaverBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragGaverKulturForskningBeloebField;
        
        private bool ligningmaessigFradragGaverKulturForskningBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragIndskudEtableringskontoBeloebField;
        
        private bool ligningmaessigFradragIndskudEtableringskontoBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragKontingentVirksomhedBeloebField;
        
        private bool ligningmaessigFradragKontingentVirksomhedBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragLoebendeYdelserForeningBeloebField;
        
        private bool ligningmaessigFradragLoebendeYdelserForeningBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragRejseUdgifterBeloebField;
        
        private bool ligningmaessigFradragRejseUdgifterBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragUdgifterFrededeBygningerBeloebField;
        
        private bool ligningmaessigFradragUdgifterFrededeBygningerBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragUdgifterServicefradragBeloebField;
        
        private bool ligningmaessigFradragUdgifterServicefradragBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragUnderholdsbidragBoernebidragBeloebField;
        
        private bool ligningmaessigFradragUnderholdsbidragBoernebidragBeloebFieldSpecified;
        
        private decimal ligningmaessigFradragOevrigeLoenmodtagerudgifterBeloebField;
        
        private bool ligningmaessigFradragOevrigeLoenmodtagerudgifterBeloebFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=0)]
        public decimal LigningmaessigFradragAkasseBeloeb {
            get {
                return this.ligningmaessigFradragAkasseBeloebField;
            }
            set {
                this.ligningmaessigFradragAkasseBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragAkasseBeloebSpecified {
            get {
                return this.ligningmaessigFradragAkasseBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragAkasseBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=1)]
        public decimal LigningmaessigFradragBefordringBeloeb {
            get {
                return this.ligningmaessigFradragBefordringBeloebField;
            }
            set {
                this.ligningmaessigFradragBefordringBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragBefordringBeloebSpecified {
            get {
                return this.ligningmaessigFradragBefordringBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragBefordringBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=2)]
        public decimal LigningmaessigFradragBeskaeftigelsesfradragBeloeb {
            get {
                return this.ligningmaessigFradragBeskaeftigelsesfradragBeloebField;
            }
            set {
                this.ligningmaessigFradragBeskaeftigelsesfradragBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragBeskaeftigelsesfradragBeloebSpecified {
            get {
                return this.ligningmaessigFradragBeskaeftigelsesfradragBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragBeskaeftigelsesfradragBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=3)]
        public decimal LigningmaessigFradragBoernedagplejereFiskereBeloeb {
            get {
                return this.ligningmaessigFradragBoernedagplejereFiskereBeloebField;
            }
            set {
                this.ligningmaessigFradragBoernedagplejereFiskereBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragBoernedagplejereFiskereBeloebSpecified {
            get {
                return this.ligningmaessigFradragBoernedagplejereFiskereBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragBoernedagplejereFiskereBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=4)]
        public decimal LigningmaessigFradragFagligtKontingentBeloeb {
            get {
                return this.ligningmaessigFradragFagligtKontingentBeloebField;
            }
            set {
                this.ligningmaessigFradragFagligtKontingentBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragFagligtKontingentBeloebSpecified {
            get {
                return this.ligningmaessigFradragFagligtKontingentBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragFagligtKontingentBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=5)]
        public decimal LigningmaessigFradragGaverBeloeb {
            get {
                return this.ligningmaessigFradragGaverBeloebField;
            }
            set {
                this.ligningmaessigFradragGaverBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragGaverBeloebSpecified {
            get {
                return this.ligningmaessigFradragGaverBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragGaverBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=6)]
        public decimal LigningmaessigFradragGaverKulturForskningBeloeb {
            get {
                return this.ligningmaessigFradragGaverKulturForskningBeloebField;
            }
            set {
                this.ligningmaessigFradragGaverKulturForskningBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragGaverKulturForskningBeloebSpecified {
            get {
                return this.ligningmaessigFradragGaverKulturForskningBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragGaverKulturForskningBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=7)]
        public decimal LigningmaessigFradragIndskudEtableringskontoBeloeb {
            get {
                return this.ligningmaessigFradragIndskudEtableringskontoBeloebField;
            }
            set {
                this.ligningmaessigFradragIndskudEtableringskontoBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragIndskudEtableringskontoBeloebSpecified {
            get {
                return this.ligningmaessigFradragIndskudEtableringskontoBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragIndskudEtableringskontoBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=8)]
        public decimal LigningmaessigFradragKontingentVirksomhedBeloeb {
            get {
                return this.ligningmaessigFradragKontingentVirksomhedBeloebField;
            }
            set {
                this.ligningmaessigFradragKontingentVirksomhedBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragKontingentVirksomhedBeloebSpecified {
            get {
                return this.ligningmaessigFradragKontingentVirksomhedBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragKontingentVirksomhedBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=9)]
        public decimal LigningmaessigFradragLoebendeYdelserForeningBeloeb {
            get {
                return this.ligningmaessigFradragLoebendeYdelserForeningBeloebField;
            }
            set {
                this.ligningmaessigFradragLoebendeYdelserForeningBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragLoebendeYdelserForeningBeloebSpecified {
            get {
                return this.ligningmaessigFradragLoebendeYdelserForeningBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragLoebendeYdelserForeningBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=10)]
        public decimal LigningmaessigFradragRejseUdgifterBeloeb {
            get {
                return this.ligningmaessigFradragRejseUdgifterBeloebField;
            }
            set {
                this.ligningmaessigFradragRejseUdgifterBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragRejseUdgifterBeloebSpecified {
            get {
                return this.ligningmaessigFradragRejseUdgifterBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragRejseUdgifterBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=11)]
        public decimal LigningmaessigFradragUdgifterFrededeBygningerBeloeb {
            get {
                return this.ligningmaessigFradragUdgifterFrededeBygningerBeloebField;
            }
            set {
                this.ligningmaessigFradragUdgifterFrededeBygningerBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragUdgifterFrededeBygningerBeloebSpecified {
            get {
                return this.ligningmaessigFradragUdgifterFrededeBygningerBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragUdgifterFrededeBygningerBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=12)]
        public decimal LigningmaessigFradragUdgifterServicefradragBeloeb {
            get {
                return this.ligningmaessigFradragUdgifterServicefradragBeloebField;
            }
            set {
                this.ligningmaessigFradragUdgifterServicefradragBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragUdgifterServicefradragBeloebSpecified {
            get {
                return this.ligningmaessigFradragUdgifterServicefradragBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragUdgifterServicefradragBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=13)]
        public decimal LigningmaessigFradragUnderholdsbidragBoernebidragBeloeb {
            get {
                return this.ligningmaessigFradragUnderholdsbidragBoernebidragBeloebField;
            }
            set {
                this.ligningmaessigFradragUnderholdsbidragBoernebidragBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragUnderholdsbidragBoernebidragBeloebSpecified {
            get {
                return this.ligningmaessigFradragUnderholdsbidragBoernebidragBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragUnderholdsbidragBoernebidragBeloebFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="urn:oio:skat:selvangivelse:1.0.0", Order=14)]
        public decimal LigningmaessigFradragOevrigeLoenmodtagerudgifterBeloeb {
            get {
                return this.ligningmaessigFradragOevrigeLoenmodtagerudgifterBeloebField;
            }
            set {
                this.ligningmaessigFradragOevrigeLoenmodtagerudgifterBeloebField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LigningmaessigFradragOevrigeLoenmodtagerudgifterBeloebSpecified {
            get {
                return this.ligningmaessigFradragOevrigeLoenmodtagerudgifterBeloebFieldSpecified;
            }
            set {
                this.ligningmaessigFradragOevrigeLoenmodtagerudgifterBeloebFieldSpecified = value;
            }
        }
    }
}
