using System.Windows;

namespace Dk.Zentevia.Tax.RenmeLia
{
    /// <summary>
    /// Shows ProgramParams' messages to the user through MyMessageBox.
    /// </summary>
    internal class WinMessages
    {
        public void Show(string text)
        {
            MyMessageBox.Show(text);
        }

        public void Show(string text, string caption, MessageBoxButton buttons, MessageBoxImage icon)
        {
            MyMessageBox.Show(text, caption, buttons, icon);
        }
    }
}
