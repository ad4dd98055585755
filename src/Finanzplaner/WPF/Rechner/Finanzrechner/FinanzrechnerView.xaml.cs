using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Finanzrechner
{
    /// <summary>
    /// Interaktionslogik für FinanzrechnerView.xaml: the multitool (compound interest) with three calculations side by side; the view brings its own view model.
    /// </summary>
    internal sealed partial class FinanzrechnerView : UserControl
    {
        public FinanzrechnerView()
        {
            InitializeComponent();
            DataContext = new MultiToolViewModel();
        }
    }
}
