using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für RenditerechnerView.xaml: the yield calculator; the view brings its own view model.
    /// </summary>
    internal sealed partial class RenditerechnerView : UserControl
    {
        public RenditerechnerView()
        {
            InitializeComponent();
            DataContext = new RenditerechnerViewModel();
        }
    }
}
