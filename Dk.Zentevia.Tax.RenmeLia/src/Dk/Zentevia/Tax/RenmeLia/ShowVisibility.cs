/*
 * Two display choices, all data or only RenmeLia data, with All as the zero default.
 */
namespace Dk.Zentevia.Tax.RenmeLia
{
    public enum ShowVisibility
    {
        All = 0,
        OnlyRenmeLiaData = 1
    }
}
