/*
 * Sets the WPF display language to the current culture, then reads command-line arguments as
 * name/value pairs into Application.Properties. A malformed argument list sets ParamsInvalid
 * instead of stopping startup, and the exit code comes from ExitCode.
 */
using log4net;
using System;
using System.Reflection;
using System.Windows;

namespace dk.rallara.renmelia
{
	public partial class App : Application { 
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		public static int ExitCode = 0;
		public static bool ParamsInvalid = false; 

		protected override void OnStartup(StartupEventArgs e)
		{
			FrameworkElement.LanguageProperty.OverrideMetadata(
			  typeof(FrameworkElement),
			  new FrameworkPropertyMetadata(
				System.Windows.Markup.XmlLanguage.GetLanguage(
				  System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
			try {
				ParseArgs(e);
			}
			catch ( Exception ) {
				ParamsInvalid = true;
			}
			base.OnStartup(e);
		}

		private void ParseArgs(StartupEventArgs e)
		{
			int i = 0;
			// Arguments are taken two at a time, so with an odd count the last one is ignored: for
			// "-data x -aar", only "data" is stored.
			while (i < e.Args.Length-1 ) {
				ParseArg(e.Args[i++], e.Args[i++]);//argumentname og -value
			}
		}

		private void ParseArg(string arg, string val)
		{
			if ( arg.StartsWith("-") ) {
				// The dash is stripped, so "-logpath" is stored under "logpath", and a repeated
				// name overwrites its earlier value.
				this.Properties[arg.Substring(1)] = val;
			}
			else {
				Log.Error("ArgumentException: " + arg);
				throw new ArgumentException(String.Format("Argument navn skal starte med - : {0}", arg));
			}
		}

		protected override void OnExit(ExitEventArgs e)
		{
			e.ApplicationExitCode = ExitCode;
			base.OnExit(e);
		}
	}
}
