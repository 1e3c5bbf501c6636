/*
 * A Skema subtype that adds only one settable string for its number.
 */
namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class UdenlandskIndkomstFradrag : Skema
    {
        public string UdenlandskIndkomstFradragNummer { get; set; }
    }
}
