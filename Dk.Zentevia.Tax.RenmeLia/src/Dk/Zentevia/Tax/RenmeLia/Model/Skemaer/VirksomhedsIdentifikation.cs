/*
 * Declares the public class VirksomhedsIdentifikation, which has no members and no behaviour.
 */
using Dk.Zentevia.Tax.RenmeLia.Model.Felter;

namespace Dk.Zentevia.Tax.RenmeLia.Model.Skemaer
{
    public class VirksomhedsIdentifikation
    {
    }
}
