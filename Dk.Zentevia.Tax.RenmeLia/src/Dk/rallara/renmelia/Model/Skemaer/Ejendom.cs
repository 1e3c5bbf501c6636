using dk.rallara.renmelia.Model.Felter;

namespace dk.rallara.renmelia.Model.Skemaer
{
	public class Ejendom : Skema
	{
		public string EjendomsNummer { get; set; }

		/// <summary>
		/// Returns only 0 or 1: one when field 411bt has Rettet "3" and there is something to
		/// report.
		/// </summary>
		public int CountAftaegtydelser()
		{
			int i = 0;
			BeloebFelt felt411bt = FindBeloebFelt("411bt");
			if ( felt411bt != null && felt411bt.Rettet == "3" && NogetAtIndberette() )
				i++;
			return i;
		}

		/// <summary>
		/// Field 772 must exist, because its Laast flag is read without a null check.
		/// </summary>
		public void SetDefaultIndberet()
		{
			// EJOVERTAGET
			// Ejendommen overtaget i skatteåret?
			SetHardcodeIndberettet("712");
			SetEditInDataXml("tempEjovertaget", Const.XmlFalseValue, new string[] { "732", "766", "772" }, true);

			BeloebFelt felt772 = FindBeloebFelt("772");
			if ( !felt772.Laast ) {
				SetHardcodeIndberettet("772");
			}


			// AFSTAÆET
			// Solgt eller afstået i skatteåret?
			SetEditInDataXml("tempAfstaaet", Const.XmlFalseValue, new string[] { "733", "767" }, true);


			// DETVANDREJAHAR
			// Ud over de godkendte værdier ovenfor er bestandsnr 616 også en undtagelse, idet denne ikke er acceptabel i leveringssystemet. 
			// Hermed sendes en status på de to felter 50 og 51 (336/616)
			SetEditInDataXml("705", "1", new string[] { "621", "622", "626" }, false);
			// The same dependent fields are set once for each listed value of 705.
			SetEditInDataXml("705", "3", new string[] { "621", "622", "626" }, false);
			SetEditInDataXml("705", "7", new string[] { "621", "622", "626" }, false);
			SetEditInDataXml("705", "8", new string[] { "621", "622", "626" }, false);
			SetEditInDataXml("705", "9", new string[] { "621", "622", "626" }, false);


			// BOLIG:UDLEJET
			// Ejendommen helt udlejet i hele skatteåret?
			SetEditInDataXml("tempUdlejet", Const.XmlFalseValue, new string[] { "737", "736", "739", "747" }, true);


			// BOLIG:ERHVERVSM2
			// Over halvdelen benyttes til erhvervsformål
			SetEditInDataXml("tempErhvervsMs", Const.XmlFalseValue, new string[] { "744", "746" }, true);


			// BOLIG:UBEBOELIG
			// Ejendommen kondemneret og ubeboelig
			SetEditInDataXml("tempUbeboelig", Const.XmlFalseValue, new string[] { "768" }, true);


			// BOLIG:TILUDLANDET
			// Ejd er ikke beliggende i Dk
			SetEditInDataXml("tempDansk", Const.XmlTrueValue, new string[] { "105", "910", "298", "588", "672", "673", "674" }, true);


			// Af hensyn til Folke- og førtidspensionistreglen skal der indarbejdes følgende check: 
			// Førstkommende 31/12 var ikke ophørt som selvstændig 20 år før skatteårets indkomstår og ejendommen kan ikke bestå af flere ejendomme (710 = 0). 
			// Der skelnes ikke mellem, om der har været arbejde i ejendommen siden 31/12 sidste år 
			SetEditInDataXml("703", "", new string[] { "703" }, false);


			// Intet skal indberettes på skema for ejendomme ved alternativ indkomstopgørelse eller søgemetode,
			SetIkkeRelevant();

			// Alternative income statement applies when EjReg is "Ja", or failing that when 735 is
			// "0".
			BeloebFelt fEjAlIndkOpg = FindBeloebFelt("EjReg");
			BeloebFelt feltAltIndkOpg = FindBeloebFelt("735");
			bool altIndkomstopgorelse = (fEjAlIndkOpg != null && fEjAlIndkOpg.Rettet == Const.StrJa);
			if ( !altIndkomstopgorelse ) {
				altIndkomstopgorelse = (feltAltIndkOpg != null && feltAltIndkOpg.Rettet == "0");
			}

			// Every amount field except EjReg is locked as not relevant when the alternative
			// statement applies. EjReg itself is always locked.
			foreach ( Felt felt in Felter ) {
				if ( felt is BeloebFelt ) {
					if ( felt.FeltNummer == "EjReg" ) {
						felt.Note = Const.StrInfo; // Vigtig for at undgå validering af EjReg
						felt.Laast = true;
					}
					else if ( altIndkomstopgorelse ) {
						felt.Indberet = false;
						felt.Note = Const.StrIkkeRelevant;
						felt.Laast = true;
					}
				}
			}
			// The base defaults run only without the alternative statement, so they cannot
			// re-enable the fields locked above.
			if ( !altIndkomstopgorelse ) {
				base.SetDefaultIndberet();
			}
		}
	}
}
