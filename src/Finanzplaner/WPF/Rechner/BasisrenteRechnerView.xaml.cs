using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaction logic for BasisrenteRechnerView.xaml
    /// </summary>
    internal sealed partial class BasisrenteRechnerView : UserControl
    {
        public BasisrenteRechnerView()
        {
            // InitializeComponent builds the elements declared in the XAML, so it must run before
            // anything touches them.
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new BasisrenteRechnerViewModel();
        }






        private void VorsorgeaufwendungenView_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
