namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", IncludeInSchema=false),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum ItemChoiceType {

        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/cpr.dk/xml/schemas/core/2005/03/18/:PersonCivilRegistra" +
            "tionIdentifier")]
        CPRNummerIdentifikator,

        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/skat.dk/motor/class/virksomhed/xml/schemas/20080401/:Vi" +
            "rksomhedSENummerIdentifikator")]
        SENummerIdentifikator,
    }

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", IncludeInSchema=false),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum ItemChoiceType4 {

        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/:MunicipalRealPropertyIde" +
            "ntifier")]
        MunicipalRealPropertyIdentifier,

        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/:PostalAddressFirstLi" +
            "neText")]
        PostalAddressFirstLineText,
    }

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", IncludeInSchema=false),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum ItemChoiceType5 {

        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/bbr.dk/xml/schemas/2005/03/11/:MunicipalRealPropertyIde" +
            "ntifier")]
        MunicipalRealPropertyIdentifier,

        [System.Xml.Serialization.XmlEnumAttribute("http://rep.oio.dk/ebxml/xml/schemas/dkcc/2005/05/19/:PostalAddressFirstLi" +
            "neText")]
        PostalAddressFirstLineText,
    }

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", IncludeInSchema=false),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum ItemChoiceType1 {

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:SaelgerCPRNummerIdentifikator")]
        SaelgerCPRNummerIdentifikator,

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:SaelgerCVRNummerIdentifikator")]
        SaelgerCVRNummerIdentifikator,
    }

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", IncludeInSchema=false),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum ItemChoiceType2 {

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:SaelgerCPRNummerIdentifikator")]
        SaelgerCPRNummerIdentifikator,

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:SaelgerCVRNummerIdentifikator")]
        SaelgerCVRNummerIdentifikator,
    }

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", IncludeInSchema=false),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum ItemChoiceType3 {

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:KreditorCPRNummerIdentifikator")]
        KreditorCPRNummerIdentifikator,

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:KreditorCVRNummerIdentifikator")]
        KreditorCVRNummerIdentifikator,

        [System.Xml.Serialization.XmlEnumAttribute("urn:oio:skat:selvangivelse:1.0.0:KreditorNonCPRPersonStandardAdresseStruktur")]
        KreditorNonCPRPersonStandardAdresseStruktur,
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", ConfigurationName="PersonSelvangivelseOpretServicePortType", ProtectionLevel=System.Net.Security.ProtectionLevel.Sign)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface PersonSelvangivelseOpretServicePortType {
        
        [System.ServiceModel.OperationContractAttribute(Action="urn:oio:skat:selvangivelse:ws:1.0.2:PersonSelvangivelseOpretServ" +
            "icePortType:getPersonSelvangivelseOpretRequest", ReplyAction="urn:oio:skat:selvangivelse:ws:1.0.2:PersonSelvangivelseOpretServicePortType:g" +
            "etPersonSelvangivelseOpretResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.getPersonSelvangivelseOpretResponse getPersonSelvangivelseOpret(Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.getPersonSelvangivelseOpretRequest request);
    }

    [
    System.SerializableAttribute(),
    System.Xml.Serialization.XmlTypeAttribute(Namespace="http://rep.oio.dk/ebxml/xml/schemas/dkcc/2003/02/13/"),
    System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    public enum _CountryIdentificationSchemeType {
        
        [System.Xml.Serialization.XmlEnumAttribute("iso3166-alpha2")]
        iso3166alpha2,
        
        [System.Xml.Serialization.XmlEnumAttribute("iso3166-alpha3")]
        iso3166alpha3,
        
        [System.Xml.Serialization.XmlEnumAttribute("un-numeric3")]
        unnumeric3,
        
        imk,
    }
}
