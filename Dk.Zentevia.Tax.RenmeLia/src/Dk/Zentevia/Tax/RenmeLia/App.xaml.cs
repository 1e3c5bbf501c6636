/*
 * Sets the WPF display language from the current culture, then reads command-line arguments as
 * "-name value" pairs into Application.Properties, where other classes such as Mess look them up.
 * A parse error is not rethrown; it only sets ParamsInvalid, so later code must check that flag.
 * On shutdown the static ExitCode becomes the process exit code.
 */
using System.Windows;
using log4net;
using System.Reflection;

namespace Dk.Zentevia.Tax.RenmeLia
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Read only in OnExit, so code anywhere can set it before shutdown to choose the exit
        /// code.
        /// </summary>
        public static int ExitCode = 0;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public static bool ParamsInvalid = false;

        protected override void OnStartup(StartupEventArgs e)
        { // prepare for globalization
            // http://www.codeproject.com/KB/WPF/Globalization_with_WPF__XAML.aspx
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement),
            new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
            try
            {
                // Pairs stored before a failing pair stay in Properties, because the loop stops at
                // the first bad name.
                ParseArgs(e);
            }
            catch (System.Exception)
            {
                ParamsInvalid = true;
            }
            base.OnStartup(e);
        }

        private void ParseArgs(StartupEventArgs e)
        {
            System.Int32 argIndex = 0;
            // Stops at Length - 1 so every step has a value; with three arguments only args[0] and
            // args[1] are read and the last one is ignored.
            while (argIndex < e.Args.Length - 1)
            {
                // C# evaluates arguments left to right, so arg is Args[i], val is Args[i+1], and
                // the index moves on by two.
                ParseArg(e.Args[argIndex++], e.Args[argIndex++]);
            }
        }

        private void ParseArg(System.String arg, System.String val)
        {
            // The dash is stripped from the key, so "-testmsg yes" stores "yes" under "testmsg".
            if (arg.StartsWith("-"))
            {
                // for annotering til RenmeLia:
                this.Properties[arg.Substring(1)] = val;
            }
            else
            {
                Log.Error("ArgumentException: " + arg);
                throw new System.ArgumentException(string.Format(
                "Argument navn skal starte med - : {0}", arg));
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            e.ApplicationExitCode = ExitCode;
            base.OnExit(e);
        }
    }
}
