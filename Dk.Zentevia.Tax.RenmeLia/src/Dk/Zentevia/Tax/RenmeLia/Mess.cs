/*
 * Shows a message box only when the "testmsg" application property, set from the command line, is
 * exactly "yes".
 */
using System.Windows;

namespace Dk.Zentevia.Tax.RenmeLia
{
    class Mess
    {
        public static void DebugShow(string str)
        {
            // The null test keeps ToString from being called on a missing property.
            if ((Application.Current.Properties["testmsg"] == null ? "" : Application.Current.Properties["testmsg"].ToString()) != "")
            {
                if (Application.Current.Properties["testmsg"].ToString() == "yes")
                {
                    MyMessageBox.Show(str);
                }
            }

        }
    }

}
