namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class OevrigeOplysningerStrukturType {
        
        private decimal oevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebField;
        
        private bool oevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebFieldSpecified;
        
        private decimal oevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebField;
        
        private bool oevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal OevrigeOplysningerBeregningsgrundlagAcontoSkatBeloeb {
            get {
                return this.oevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebField;
            }
            set {
                this.oevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebSpecified {
            get {
                return this.oevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebFieldSpecified;
            }
            set {
                this.oevrigeOplysningerBeregningsgrundlagAcontoSkatBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal OevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloeb {
            get {
                return this.oevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebField;
            }
            set {
                this.oevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebSpecified {
            get {
                return this.oevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebFieldSpecified;
            }
            set {
                this.oevrigeOplysningerBeregningsgrundlagAcontoSkatSuccessionBeloebFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class AktierSpecifikationStrukturType {
        
        private decimal aktierSpecifikationGevinstTabAktierMarkedBeloebField;
        
        private bool aktierSpecifikationGevinstTabAktierMarkedBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteDkAktierEjMarkedBeloebField;
        
        private bool aktierSpecifikationUdbytteDkAktierEjMarkedBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteDkAktierMarkedBeloebField;
        
        private bool aktierSpecifikationUdbytteDkAktierMarkedBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebField;
        
        private bool aktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteEjDkAktierMarkedBeloebField;
        
        private bool aktierSpecifikationUdbytteEjDkAktierMarkedBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteEjUdbytteSkatBeloebField;
        
        private bool aktierSpecifikationUdbytteEjUdbytteSkatBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebField;
        
        private bool aktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebFieldSpecified;
        
        private decimal aktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebField;
        
        private bool aktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationGevinstTabAktierMarkedBeloeb {
            get {
                return this.aktierSpecifikationGevinstTabAktierMarkedBeloebField;
            }
            set {
                this.aktierSpecifikationGevinstTabAktierMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationGevinstTabAktierMarkedBeloebSpecified {
            get {
                return this.aktierSpecifikationGevinstTabAktierMarkedBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationGevinstTabAktierMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteDkAktierEjMarkedBeloeb {
            get {
                return this.aktierSpecifikationUdbytteDkAktierEjMarkedBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteDkAktierEjMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteDkAktierEjMarkedBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteDkAktierEjMarkedBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteDkAktierEjMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteDkAktierMarkedBeloeb {
            get {
                return this.aktierSpecifikationUdbytteDkAktierMarkedBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteDkAktierMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteDkAktierMarkedBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteDkAktierMarkedBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteDkAktierMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteEjDkAktierEjMarkedBeloeb {
            get {
                return this.aktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteEjDkAktierEjMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteEjDkAktierMarkedBeloeb {
            get {
                return this.aktierSpecifikationUdbytteEjDkAktierMarkedBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteEjDkAktierMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteEjDkAktierMarkedBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteEjDkAktierMarkedBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteEjDkAktierMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteEjUdbytteSkatBeloeb {
            get {
                return this.aktierSpecifikationUdbytteEjUdbytteSkatBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteEjUdbytteSkatBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteEjUdbytteSkatBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteEjUdbytteSkatBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteEjUdbytteSkatBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteUdenlandskAktierMarkedBeloeb {
            get {
                return this.aktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteUdenlandskAktierMarkedBeloebFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7, Namespace="urn:oio:skat:selvangivelse:1.0.0")]
        public decimal AktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloeb {
            get {
                return this.aktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebField;
            }
            set {
                this.aktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebSpecified {
            get {
                return this.aktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebFieldSpecified;
            }
            set {
                this.aktierSpecifikationUdbytteUdlodningEjUdbytteSkatBeloebFieldSpecified = value;
            }
        }
    }
}
