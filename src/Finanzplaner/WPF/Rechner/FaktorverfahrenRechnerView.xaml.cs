using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für FaktorverfahrenRechnerView.xaml: the factor method for married couples' wage tax; the view brings its own view model.
    /// </summary>
    internal sealed partial class FaktorverfahrenRechnerView : UserControl
    {
        public FaktorverfahrenRechnerView()
        {
            InitializeComponent();
            DataContext = new FaktorverfahrenRechnerViewModel();
        }
    }
}
