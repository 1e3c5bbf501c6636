/*
 * Reports whether a file exists and, when showMes is set, logs a missing file as an error and
 * shows a blocking message box that names it. The return value is File.Exists's result either way.
 */
using System;
using System.IO;
using System.Reflection;

namespace Dk.Zentevia.Tax.RenmeLia
{
    public static class Func
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static bool CheckFileEksist(string filename, bool showMes)
        {
            bool fileExist = File.Exists(filename);
            if (!fileExist && showMes)
            {
                string errorText = "Følgende fil blev ikke fundet: " + filename;
                Log.Error(errorText);
                MyMessageBox.Show(errorText, "Manglende programfil", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }


            return fileExist;
        }
    }
}
