using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für GewerbesteuerRechnerView.xaml: the trade tax calculator; the view brings its own view model (GetView sets a fresh one as well).
    /// </summary>
    internal sealed partial class GewerbesteuerRechnerView : UserControl
    {
        public GewerbesteuerRechnerView()
        {
            InitializeComponent();
            DataContext = new GewerbesteuerRechnerViewModel();
        }
    }
}
