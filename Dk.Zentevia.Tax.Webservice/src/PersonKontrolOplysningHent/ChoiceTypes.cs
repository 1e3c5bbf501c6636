namespace Dk.Zentevia.Tax.Webservice.PersonKontrolOplysningHent {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:personskat:ws:1.0.0", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/cpr.dk/xml/schemas/core/2002/06/28/:AuthorityCode")]
        AuthorityCode,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/:PersonCivilRegistrationIdentifier")]
        PersonCivilRegistrationIdentifier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/cvr.dk/xml/schemas/2005/03/22/:CVRnumberIdentifier")]
        CVRnumberIdentifier,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/:VirksomhedSENummerIdentifikator")]
        VirksomhedSENummerIdentifikator,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:personskat:1.0.0:SkattecenterKodeIdentifikator")]
        SkattecenterKodeIdentifikator,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1064.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/xkom.dk/xml/schemas/2007/09/01/", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/xkom.dk/xml/schemas/2006/09/01/:StartDate")]
        StartDate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/xkom.dk/xml/schemas/2007/04/15/:EndDate")]
        EndDate,
        
        /// <remarks/>
        DurationMeasure,
    }
}
