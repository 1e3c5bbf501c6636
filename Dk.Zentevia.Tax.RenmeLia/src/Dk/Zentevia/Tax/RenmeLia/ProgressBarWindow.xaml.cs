/*
 * A WPF window whose code here only shows the message passed to its constructor in its heading
 * label.
 */
using System.Windows;

namespace Dk.Zentevia.Tax.RenmeLia
{
    /// <summary>
    /// Interaction logic for ProgressBarWindow.xaml
    /// </summary>
    public partial class ProgressBarWindow : Window
    {
        public ProgressBarWindow(string message)
        {
            InitializeComponent();
            labOverskrift.Content = message;
        }
    }
}
