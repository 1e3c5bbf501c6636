/*
 * log4net pattern converter that writes the log folder: the Logpath setting when non-empty,
 * otherwise a fixed two-level subfolder under LocalApplicationData.
 */
using System;
using log4net.Util;
using System.IO;
using System.Security.Cryptography;

namespace Dk.Zentevia.Tax.RenmeLia
{
    /// <summary>
    /// Formats %TempFolder in log file name
    /// </summary>
    public class SpecialTempFolderPatternConverter : log4net.Util.PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            string folder = "";
            // folder is always empty at this point, so Logpath is always read.
            if (folder == "")
                folder = RenmeLia.Properties.Settings.Default.Logpath;
            if (folder == "")
            {
                folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                folder = Path.Combine(folder, "Rallara Informatik");
                folder = Path.Combine(folder, "RenmeLia");
            }
            // Makes a relative Logpath absolute against the current directory; for example "logs"
            // becomes "<current dir>\logs".
            folder = Path.GetFullPath(folder);

            writer.Write(folder);
        }
    }
}
