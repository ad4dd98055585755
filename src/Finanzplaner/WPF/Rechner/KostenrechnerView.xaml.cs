using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KostenrechnerView.xaml: the cost calculator for up to three tariffs; the view brings its own view model.
    /// </summary>
    internal sealed partial class KostenrechnerView : UserControl
    {
        public KostenrechnerView()
        {
            InitializeComponent();
            DataContext = new KostenrechnerViewModel();
        }
    }
}
