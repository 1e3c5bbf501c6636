using System;
using System.IO;
using System.Windows;
using log4net;
using log4net.Appender;

namespace Dk.Zentevia.Tax.RenmeLia.Model
{
    /// <summary>
    /// Chooses the log folder: the Logpath setting, else the logpath parameter, else the temp
    /// folder, and moves the configured log file there. Item1 is the folder, Item2 tells where it
    /// came from; it is logged by the caller once the log file is in place.
    /// </summary>
    internal class LogPathResolver
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public Tuple<string, string> ResolveLogPath()
        {
            string logPath = Properties.Settings.Default.Logpath;
            string message = "Logpath forsøges sat ud fra RenmeLia.exe.config";
            if (string.IsNullOrEmpty(logPath))
            {
                logPath = string.Concat(Application.Current.Properties[Const.ParamLogpath]);
                message = "Logpath forsøges sat ud fra parameter logpath";
            }

            if (logPath == "")
            {
                logPath = Path.GetTempPath();
                message = "Logpath forgæves forsøges sat ud fra RenmeLia.exe.config eller parameter logpath, nu sættes den til: " + logPath;
            }

            IAppender[] appenders = LogManager.GetRepository().GetAppenders();
            if (appenders.Length > 0)
            {
                // The first configured appender is the RollingFileAppender of App.config; only its
                // file name is kept.
                RollingFileAppender appender = (RollingFileAppender)appenders[0];
                string logfile = Path.GetFileName(appender.File);
                try
                {
                    appender.File = Path.Combine(logPath, logfile);
                    appender.ActivateOptions();

                    Log.Info("*******************************************************************************");
                    Log.Info("Logpath sat til: " + appender.File);
                }
                catch (Exception)
                {
                    string logMess = "Der er problemer med at tilgå/oprette logfilen " + logPath + logfile;
                    Log.Info("*******************************************************************************");
                    Log.Error(logMess);
                    MyMessageBox.Show(logMess + Environment.NewLine + Properties.Resources.strKontaktMI,
                           "Fejl ved opstart af E-indberetning til SKAT",
                           MessageBoxButton.OK, MessageBoxImage.Hand);
                    Application.Current.Shutdown();
                }
            }

            return Tuple.Create(logPath, message);
        }
    }
}
