using System;
using System.Linq;
using dk.rallara.renmelia.Model.Felter;

namespace dk.rallara.renmelia.Model.Skemaer
{
    /// <summary>
    /// Servicefradrag form layout; ServicefradragNummer holds its own number separately from the
    /// field list.
    /// </summary>
    public class Servicefradrag : Skema
    {
        public string ServicefradragNummer { get; set; }

        /// <summary>
        /// Marks fields to report for a home-service form. Field 460b decides whether 460udlejet is
        /// locked out.
        /// </summary>
        public void SetDefaultIndberet()
        {
            // Runs first so the loop below starts from the non-relevant defaults and can override
            // them field by field.
            SetIkkeRelevant();

            var field460B = FindBeloebFelt("460b");
            // A null 460b or any Rettet value other than "1" leaves 460udlejet open.
            var vraFieldToggled = (field460B != null && field460B.Rettet == "1");

            foreach (var field in Felter)
            {
                if (field is BeloebFelt)
                {
                    var beloebFelt = ((BeloebFelt)field);
                    if(vraFieldToggled && beloebFelt.FeltNummer == "460udlejet")
                    {
                        beloebFelt.Laast = true;
                        beloebFelt.Note = Const.StrIkkeRelevant;
                    }
                    else if (new[] {"460b", "460cpr"}.Contains(beloebFelt.FeltNummer))
                    {
                        beloebFelt.Note = Const.StrInfo;
                        beloebFelt.Indberet = true;
                        beloebFelt.Laast = true;
                    }
                    else if (!field.Laast)
                    {
                        field.Indberet = true;
                    }
                }
            }

            // Called last so the base logic sees the flags set above.
            base.SetDefaultIndberet();
        }
    }
}
