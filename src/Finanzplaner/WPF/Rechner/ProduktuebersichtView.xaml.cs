using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ProduktübersichtView.xaml: the overview of investment products; the view shows the product details of Produktuebersicht.
    /// </summary>
    internal sealed partial class ProduktübersichtView : UserControl
    {
        public ProduktübersichtView()
        {
            InitializeComponent();
            DataContext = new Finanzplaner.Rechner.Produktuebersicht.Produktuebersicht();
        }
    }
}
