using dk.rallara.renmelia.Model.Felter;
using System;
using System.Linq;

namespace dk.rallara.renmelia.Model.Skemaer
{
	public class Virksomhed : Skema
	{
		public string SeNummer { get; set; }

		public void SetDefaultIndberet()
		{
			SetHardcodeIndberettet("602");
			SetHardcodeIndberettet("603");
			SetHardcodeIndberettet("638");

			// Indberet 604 hvis 603 ikke er ja
			SetEditInDataXml("603", Const.StrNej, new string[] { "604" }, false);

			// Hvis 607 er nej så sæt 608 - Beregnet underskud til ikke relevant
			BeloebFelt felt607 = FindBeloebFelt("607");
			if ( felt607 != null && felt607.Rettet == Const.StrNej ) {
				BeloebFelt felt608 = FindBeloebFelt("608");
				felt608.Rettet = "";
				felt608.Indberet = false;
				felt608.Note = Const.StrIkkeRelevant;
			}

			// Intet skal indberettes på skema for selskaber m.v., der ikke er selvangivelsespligtige (612=0),
			SetIkkeRelevant();

			BeloebFelt felt603 = FindBeloebFelt("603");
			BeloebFelt felt604 = FindBeloebFelt("604");

			bool angivPresSkat = (felt604 != null && felt604.Rettet == "3");

			bool besvarAlleObligSporgsmaal = false; 

			// Intet skal indberettes på skema for selskaber m.v., der med mindre besvarelse af alle obligatoriske spørgsmål foreligger ikke”.
			if ( felt603 != null && felt603.Rettet == Const.StrJa ) {
				bool indberet609 = false; 
				foreach (Felt felt in Felter) {
					if ( new[] { "602", "603", "604", "638"}.Contains(felt.FeltNummer)) {
						felt.Laast = false;
						felt.Indberet = true;
						felt.Note = String.Empty;
					} else {
						if ( angivPresSkat ) {
							if ( new[] { "607", "608", "612" }.Contains(felt.FeltNummer) ) {
								if ( felt.FeltNummer == "607" && (felt as BeloebFelt).Rettet == Const.StrJa ) indberet609 = true;

								felt.Indberet = true;
								continue;
							}
						}						
						if ( felt.FeltNummer == "609" ) {
							felt.Indberet = indberet609;
						} else {
							if ( !felt.Laast ) {
								felt.Indberet = false;
								if (felt.Note == null || felt.Note != null && felt.Note.ToString() == "" ) {
									felt.Note = Const.StrIkkeRelevant;
								}
							    felt.Laast = true;
							}
						}
					}
				}
			} else {
				BeloebFelt fieldEK = FindBeloebFelt("676"); //Erhvervelsesvaerdi koncern

				foreach ( Felt felt in Felter ) {

					if ( fieldEK != null && felt.FeltNummer == "677" ) {//Erogeret/frastoedt
						double sum = String.IsNullOrWhiteSpace(fieldEK.Rettet) ? 0 : Convert.ToDouble(fieldEK.Rettet);
						if ( sum > 0 ) { //K-indkomst arbejder
							felt.Laast = false;
							felt.Indberet = true;
							felt.Note = "";
						} else {
							felt.Laast = true;
						}
					} else {
						BeloebFelt beloebFelt = (BeloebFelt)felt;
						if ( beloebFelt.Rettet.Trim() != "" ) {//Indberetter felt med værdi
							felt.Laast = false;
							felt.Indberet = true;
							felt.Note = "";
						}
					}
				}
			}

			base.SetDefaultIndberet();
		}
	}
}
