// Stand-in for Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow of the licence library (the maker's, which
// cannot be had): a plain empty window that activates nothing, and the stream the launcher's trace goes into.
using System.IO;
using System.Windows;

namespace Cyvevia.Utils.Licence.LicenceManager
{
    public class WizardMainWindow : Window
    {
        public static Stream TraceListnerSource = new MemoryStream();

        public WizardMainWindow(string[] args) { }
    }
}
