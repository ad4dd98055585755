/*
 * Code-behind for a support input box whose markup supplies the controls and whose OK button only
 * hides the box.
 */
using Finanzplaner.WPF;
using Steuerelemente;
using System.Windows;

namespace Finanzplaner.WPF
{
    internal sealed partial class SupportInputBox
    {
        public SupportInputBox()
        {
            InitializeComponent();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }
    }
}
