/*
 * A Skema subtype that adds only one settable string for its number.
 */
namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class UdenlandskVirksomhed : Skema
    {
        public string UdenlandskVirksomhedNummer { get; set; }
    }
}
