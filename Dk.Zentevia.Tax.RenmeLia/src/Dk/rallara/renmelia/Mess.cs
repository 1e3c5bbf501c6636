/*
 * Shows a debug message box only when the application property "testmsg" holds exactly "yes".
 */
using System;
using System.Windows;

namespace dk.rallara.renmelia
{
    /// <summary>
    /// Denne klasse indsaetter en betingelse i message
    /// </summary>
    internal class Mess
    {
        public static void DebugShow(string str)
        {
            // String.Concat turns a missing property into an empty string, so the ToString call
            // below runs only when a value is present.
            String showMsg = String.Concat(Application.Current.Properties["testmsg"]);
            if (showMsg != "")
            {
                bool bb = Application.Current.Properties["testmsg"].ToString() == "yes";
                if (bb)
                {
                    MyMessageBox.Show(str);
                }
            }
        }
    }
}
