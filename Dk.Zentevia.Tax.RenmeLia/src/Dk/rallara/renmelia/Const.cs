/*
 * Supplies fixed strings shared by the program: Danish answer texts and field notes, the
 * True/False texts and the names prefixed Xml and Nova, and the parameter names read from the
 * command line. Each member is a get-only property that returns a literal, so no value can be
 * changed at run time.
 */
namespace dk.rallara.renmelia
{
	public static class Const
	{
		public static string StrJa
		{ 
			get {return "Ja";} 
		}
		
		public static string StrNej
		{ 
			get {return "Nej";} 
		}

		public static string StrIkkeOplyst
		{
			get { return "Ikke oplyst"; }
		}
		
		/// <summary>
		/// Ejendom and Virksomhed write StrIkkeRelevant and StrInfo into a field's Note, and they
		/// compare a field's Rettet value with StrJa and StrNej.
		/// </summary>
		public static string StrIkkeRelevant
		{ 
			get {return "Ikke relevant";} 
		}

		public static string StrInfo
		{ 
			get {return "Info";} 
		}

		/// <summary>
		/// These two values match the text that bool.ToString() produces, capitalised "False" and
		/// "True".
		/// </summary>
		public static string XmlFalseValue
		{
			get { return "False"; }
		}

		public static string XmlTrueValue
		{
			get { return "True"; }
		}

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

		public static string NovaTagForm
		{
			get { return "FORM"; }
		}

		public static string NovaTagField
		{
			get { return "FIELD"; }
		}

		/// <summary>
		/// These names have no leading dash because App.ParseArg strips it before storing. A value
		/// passed as "-pdfpath" therefore ends up under ParamPdfpath's key "pdfpath" in
		/// Application.Properties.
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

	}
}
