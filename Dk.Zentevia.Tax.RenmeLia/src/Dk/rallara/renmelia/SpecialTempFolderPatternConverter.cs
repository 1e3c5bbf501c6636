/*
 * Gives log4net patterns the log folder. It uses the Logpath user setting, or a fixed two-level
 * subfolder under the local application data folder when that setting is empty. GetFullPath then
 * turns a relative setting into an absolute path against the current directory.
 */
using System.IO;
using log4net.Util;

namespace dk.rallara.renmelia {
    public class SpecialTempFolderPatternConverter : PatternConverter {
        protected override void Convert(TextWriter writer, object state) {
            string result = "";
            result = Properties.Settings.Default.Logpath;

            // Values not set from usersettings

            if (result == "") {
                result = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                result = Path.Combine(result, "Rallara Informatik");
                result = Path.Combine(result, "RenmeLia");
            }

            result = Path.GetFullPath(result);

            writer.Write(result);
        }
    }
}
