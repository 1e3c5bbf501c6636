/*
 * An empty class whose only constructor takes no arguments and does nothing.
 */
namespace Dk.Zentevia.Tax.RenmeLia
{
    public class Windows
    {
        public Windows()
        {
        }
    }
}
