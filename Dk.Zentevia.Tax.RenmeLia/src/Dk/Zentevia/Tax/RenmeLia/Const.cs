/*
 * Holds the fixed strings that the RenmeLia code compares against or emits: answer texts, XML
 * attribute and tag names, the FORM/FIELD element names of the Nova data file, and parameter keys.
 * Each member is a get-only static property returning a literal, so every read yields the same
 * text and callers such as NovaXmlDataHandler match on it by exact, case-sensitive spelling.
 */
using Dk.Zentevia.Tax.Common;



namespace Dk.Zentevia.Tax.RenmeLia
{
    public static class Const
    {
		/// <summary>
		/// The Str* values are returned as literals with their capitalisation and spaces, so any
		/// code comparing against them with == must use the same spelling and case.
		/// </summary>
		public static string StrJa
        {
            get { return "Ja"; }
        }

        public static string StrNej
        {
            get { return "Nej"; }
        }

        public static string StrIkkeOplyst
        {
            get { return "Ikke oplyst"; }
        }

        public static string StrIkkeRelevant
        {
            get { return "Ikke relevant"; }
        }

        public static string StrIkkeMulig
        {
            get { return "Ikke mulig"; }
        }

        public static string StrInfo
        {
            get { return "Info"; }
        }

        /// <summary>
        /// NovaXmlDataHandler tests values with == against the literal "True", here in
        /// GetVirksomhedAndel and inline in GetEjendomDanish, so an XML value of "true" or "TRUE"
        /// counts as not true.
        /// </summary>
        public static string XmlFalseValue
        {
            get { return "False"; }
        }

        public static string XmlTrueValue
        {
            get { return "True"; }
        }

        /// <summary>
        /// XML names are case sensitive, so the lowercase attribute "id" here and the element tag
        /// "Id" below are distinct names.
        /// </summary>
        public static string XmlAttributId
        {
            get { return "id"; }
        }

        public static string XmlAttributName
        {
            get { return "name"; }
        }

        public static string XmlAttributValue
        {
            get { return "value"; }
        }

        public static string XmlAttributSpec
        {
            get { return "spec"; }
        }

        public static string XmlTagSpec
        {
            get { return "Spec"; }
        }

        public static string XmlTagId
        {
            get { return "Id"; }
        }


        public static string XmlTagMeta
        {
            get { return "Meta"; }
        }

        public static string XmlTagTxt
        {
            get { return "Tekst"; }
        }

        public static string XmlTagNoReporting
        {
            get { return "NoRenmeLiaReporting"; }
        }

        /// <summary>
        /// NovaXmlDataHandler finds FORM and FIELD elements with Descendants and then picks among
        /// them by their "name" attribute (XmlAttributName), not by element content.
        /// </summary>
        public static string NovaTagForm
        {
            get { return "FORM"; }
        }

        public static string NovaTagField
        {
            get { return "FIELD"; }
        }

        public static string NovaTagFeltNr
        {
            get { return "FeltNr"; }
        }

        /// <summary>
        /// Param* keys are all lowercase; se_nummer is the only one containing an underscore.
        /// </summary>
        public static string ParamLogpath
        {
            get { return "logpath"; }
        }

        public static string ParamData
        {
            get { return "data"; }
        }

        public static string ParamLayout
        {
            get { return "layout"; }
        }

        public static string ParamSeNummer
        {
            get { return "se_nummer"; }
        }

        public static string ParamPdfpath
        {
            get { return "pdfpath"; }
        }

        public static string ParamCpr
        {
            get { return "cpr"; }
        }

        public static string ParamAar
        {
            get { return "aar"; }
        }

        public static string ParamPerson
        {
            get { return "person"; }
        }
        public static string ParamProduction
        {
            get { return "production"; }
        }

        public static string UdviklerSENummerIndikator
        {
            get { return "13386293"; }
        }

        public static string ParamCertificate
        {
            get { return "certificate"; }
        }

        public static string ParamTestRequest
        {
            get { return "testrequest"; }
        }

    }
}
