using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ElterngeldRechnerView.xaml: the parental allowance calculator; the view brings its own view model.
    /// </summary>
    internal sealed partial class ElterngeldRechnerView : UserControl
    {
        public ElterngeldRechnerView()
        {
            InitializeComponent();
            DataContext = new ElterngeldRechnerViewModel();
        }
    }
}
