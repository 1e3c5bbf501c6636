/*
 * Runs the launcher in one of two modes chosen by the first command-line argument: headless
 * license-data generation or an interactive activation wizard. Tracing goes to a shared stream set
 * up before either mode runs. However startup ends, that stream is written to a per-mode log in
 * the temp folder, with the new session on top and up to 700 older lines kept below it.
 */
using System;
using System.IO;
using System.Windows;
using System.Diagnostics;
using System.Collections.Generic;

namespace Cyvevia.Utils.Licence.LicenceManagerLauncher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Chooses the log file name. Only the headless branch clears it, and it does so before
        /// endLogging runs.
        /// </summary>
        bool activationMode = true;

        private void setupLogging()
        {
            // Pushes each trace write straight into the shared stream, so endLogging copies
            // everything written so far.
            Trace.AutoFlush = true;
            TextWriterTraceListener traceListener = new TextWriterTraceListener(Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow.TraceListnerSource);
            traceListener.TraceOutputOptions = TraceOptions.DateTime | TraceOptions.ProcessId;
            Trace.Listeners.Add(traceListener);

            Trace.WriteLine(string.Empty.PadLeft(80, '-'));
            Trace.WriteLine(DateTime.Now.ToString());
            Trace.TraceInformation("License Manager Version: {0}", FileVersionInfo.GetVersionInfo(AppDomain.CurrentDomain.FriendlyName).FileVersion);
        }

        private void endLogging()
        {
		    // Exceptions here are caught and dropped, so they never leave OnStartup's finally
		    // block.
		    try {
		        // Read file contents to preserve OLD entries:
		        string[] prevLines = new string[] { };

		        string logFilePath = null;

		        if ( activationMode ) {
		            logFilePath = Path.Combine( Path.GetTempPath(), "ZenteViaLicenseManager_ActivationMode.log");
		        } else {
		            logFilePath = Path.Combine( Path.GetTempPath(), "ZenteViaLicenseManager_ValidationMode.log");
		        }

		        if (File.Exists(logFilePath)) {
		            prevLines = File.ReadAllLines(logFilePath);
		        }

		        // FileMode.Create truncates the log, which puts this session first; the old lines
		        // read above are appended after it.
		        FileStream fileStream = new FileStream(logFilePath, FileMode.Create);
		        Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow.TraceListnerSource.Flush();
		        // Rewinds the stream so CopyTo starts at the first trace line rather than at its
		        // current end.
		        Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow.TraceListnerSource.Position = 0;
		        Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow.TraceListnerSource.CopyTo(fileStream);
		        fileStream.Flush();
		        fileStream.Close();

		        // Append OLD entries to bottom (keep x and remove all others):
		        int entriesToKeep = Math.Min( prevLines.Length, 700 );

		        // Only the first 700 old lines are kept, which are the ones nearest the top; for
		        // example, 1000 old lines become 700.
		        string[] linesToKeep = new string[ entriesToKeep ];
		        Array.Copy( prevLines, linesToKeep, entriesToKeep );
		        File.AppendAllLines( logFilePath, linesToKeep );
		    } catch ( Exception ) {
		    }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            setupLogging();
            try
            {
                // An argument like "-getLicenseInformation:out.txt" selects headless mode; any
                // other first argument, or none at all, opens the wizard.
                if (e.Args.Length > 0 && e.Args[0].StartsWith("-getLicenseInformation"))
                {
                    activationMode = false;
                    try
                    {
                        ProductLicensDataGenerator plg = new ProductLicensDataGenerator(e.Args);
                        plg.GenerateLicenseData();
                    }
                    catch (Exception)
                    {
                        Application.Current.Shutdown(-1);
                    }
                    Application.Current.Shutdown(0);
                }
                else
                {
                    Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow wizard = null;
                    try
                    {
                        wizard = new Cyvevia.Utils.Licence.LicenceManager.WizardMainWindow(e.Args);
                        wizard.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("Ett fel har inträffat. Aktiveringsguiden avslutas med följande meddelande: {0}", ex.Message), "Renbenor Licenshanterare - Aktiveringsguide");
                        Application.Current.Shutdown(1);
                    }
                }
            }
            finally
            {
                // Runs after either mode, even when it failed, so the session's trace is still
                // written to the log.
                endLogging();
            }
        }

    }
}
