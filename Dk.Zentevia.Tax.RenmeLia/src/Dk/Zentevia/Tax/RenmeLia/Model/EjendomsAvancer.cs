/*
 * Empty model class with only a parameterless constructor and no members.
 */
namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    public class EjendomsAvancer
    {
        public EjendomsAvancer()
        {
        }
    }
}
