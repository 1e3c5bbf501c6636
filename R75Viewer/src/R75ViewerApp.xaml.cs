using System;
using System.Windows;

namespace R75Viewer
{
    /// <summary>
    /// Interaction logic for R75ViewerApp.xaml
    /// </summary>
    public partial class R75ViewerApp : Application
    {
        public static int ExitCode = 0;
        public static bool ParamsInvalid = false;

        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                // Stopping one short keeps i + 1 in range, so a trailing "-x" with no value is
                // ignored.
                for (int i = 0; i < e.Args.Length - 1; i++) // Don't access argument %n+1 when reading argument %n
                {
                    if (e.Args[i].StartsWith("-"))
                    {
                        // A value starting with '-' is also read as a key on the next pass, and a
                        // repeated key keeps its last value.
                        Properties[e.Args[i].Substring(1)] = e.Args[i + 1]; // Don't prefix '-'
                    }
                }
            }
            catch (Exception)
            {
                ParamsInvalid = true;
            }

            base.OnStartup(e);
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // 1 after a completed export, 0 otherwise (set by MainWindow).
            e.ApplicationExitCode = ExitCode;

            base.OnExit(e);
        }
    }
}
