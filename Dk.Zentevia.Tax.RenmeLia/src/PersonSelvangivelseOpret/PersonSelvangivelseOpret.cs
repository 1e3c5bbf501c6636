namespace PersonSelvangivelseOpret {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2")]
    public partial class PersonSelvangivelseOpret_IType {
        
        private HovedOplysningerType hovedOplysningerField;
        
        private PersonSelvangivelseOpret_ITypeAngiver angiverField;
        
        private PersonSelvangivelseOpret_ITypeIndberetter indberetterField;
        
        private string aarIdentifikatorField;
        
        private PersonSelvangivelseOpret_ITypeSelvangivelse selvangivelseField;
        
        private PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] regnskabAngivelseListeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelse[] ejendomsavanceAngivelseListeField;
        
        private PersonSelvangivelseOpret_ITypeEjendomAngivelse[] ejendomAngivelseListeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0, Namespace="http://rep.oio.dk/skat.dk/basis/kontekst/xml/schemas/2006/09/01/")]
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
        public PersonSelvangivelseOpret_ITypeAngiver Angiver {
            get {
                return this.angiverField;
            }
            set {
                this.angiverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PersonSelvangivelseOpret_ITypeIndberetter Indberetter {
            get {
                return this.indberetterField;
            }
            set {
                this.indberetterField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3, Namespace="http://rep.oio.dk/oib/dato.tid.maal/xml.schema/", DataType="gYear")]
        public string AarIdentifikator {
            get {
                return this.aarIdentifikatorField;
            }
            set {
                this.aarIdentifikatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PersonSelvangivelseOpret_ITypeSelvangivelse Selvangivelse {
            get {
                return this.selvangivelseField;
            }
            set {
                this.selvangivelseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=5)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RegnskabAngivelse", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeRegnskabAngivelse[] RegnskabAngivelseListe {
            get {
                return this.regnskabAngivelseListeField;
            }
            set {
                this.regnskabAngivelseListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EjendomsavanceAngivelse", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeEjendomsavanceAngivelse[] EjendomsavanceAngivelseListe {
            get {
                return this.ejendomsavanceAngivelseListeField;
            }
            set {
                this.ejendomsavanceAngivelseListeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        [System.Xml.Serialization.XmlArrayItemAttribute("EjendomAngivelse", IsNullable=false)]
        public PersonSelvangivelseOpret_ITypeEjendomAngivelse[] EjendomAngivelseListe {
            get {
                return this.ejendomAngivelseListeField;
            }
            set {
                this.ejendomAngivelseListeField = value;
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
}
