/*
 * Wraps the WPF MessageBox so that each text shown is also logged at Error level and the caption
 * carries the assembly version. The exception overload instead shows two Windows Forms boxes, one
 * after the other.
 */
using log4net;
using System;
using System.Reflection;
using System.Windows;

namespace dk.rallara.renmelia
{
	class MyMessageBox
	{
		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icon)
		{
			MyMessageBox.Log.Error("Message.Show: " + text);
			string version = "version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			// The version is appended in parentheses after the caption the caller supplied.
			return MessageBox.Show(text, caption + " (" + version + ")", buttons,icon);
		}

		public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons)
		{
			MyMessageBox.Log.Error("Message.Show: " + text);
			string version = "version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			return MessageBox.Show(text, caption + " (" + version + ")", buttons);
		}

		public static MessageBoxResult Show(string text)
		{
			MyMessageBox.Log.Error("Message.Show: " + text);
			// Unlike the other text overloads, this one uses the version text alone as the
			// caption, with a capital "Version:".
			string caption = "Version: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
			return MessageBox.Show(text, caption);
		}

		public static void Show(Exception ex)
		{
			// Message and Source are joined with no separator, and this overload writes nothing to
			// the log.
			System.Windows.Forms.MessageBox.Show(ex.GetType().ToString() + ":" + ex.Message + ex.Source, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			System.Windows.Forms.MessageBox.Show(ex.StackTrace, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		}
	}
}
