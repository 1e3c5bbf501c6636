/*
 * Wraps message boxes so that each text-based Show logs its text at Error level and appends the
 * executing assembly's version to the title. The exception overload instead shows two unlogged
 * Windows Forms boxes.
 */
using System.Windows;
using System.Reflection;
using System;

namespace Dk.Zentevia.Tax.RenmeLia
{
    class MyMessageBox
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icon)
        {
            // The title becomes the caption followed by " (version: " and the four-part assembly
            // version in parentheses.
            string StrErrorFix = "version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            Log.Error("Message.Show: " + text);
            return MessageBox.Show(text, caption + " (" + StrErrorFix + ")", buttons, icon);
        }

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton buttons)
        {
            string StrErrorFix = "version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Log.Error("Message.Show: " + text);
            return MessageBox.Show(text, caption + " (" + StrErrorFix + ")", buttons);
        }

        public static MessageBoxResult Show(string text)
        {
            Log.Error("Message.Show: " + text);
            string StrErrorFix = "Version: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // This overload takes no caption, so the title is only "Version: " and the number,
            // with a capital V.
            return MessageBox.Show(text, StrErrorFix);
        }

        public static void Show(Exception ex)
        {
            // Both boxes are modal: the first shows the type, message and source, and the stack
            // trace appears only after it is closed.
            System.Windows.Forms.MessageBox.Show(ex.GetType().ToString() + ":" + ex.Message + ex.Source, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            System.Windows.Forms.MessageBox.Show(ex.StackTrace, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }
    }
}
