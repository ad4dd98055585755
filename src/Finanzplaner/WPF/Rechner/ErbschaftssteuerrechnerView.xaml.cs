using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ErbschaftssteuerrechnerView.xaml: the inheritance/gift tax calculator; the view brings its own view model.
    /// </summary>
    internal sealed partial class ErbschaftssteuerrechnerView : UserControl
    {
        public ErbschaftssteuerrechnerView()
        {
            InitializeComponent();
            DataContext = new ErbschaftssteuerrechnerViewModel();
        }
    }
}
