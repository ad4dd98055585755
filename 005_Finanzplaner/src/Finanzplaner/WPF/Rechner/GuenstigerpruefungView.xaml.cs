using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für GuenstigerpruefungView.xaml: the tax comparison (Günstigerprüfung) of one year; the caller hands in its GuenstigerpruefungViewModel.
    /// </summary>
    internal sealed partial class GuenstigerpruefungView : UserControl
    {
        public GuenstigerpruefungView()
        {
            InitializeComponent();
        }
    }
}
