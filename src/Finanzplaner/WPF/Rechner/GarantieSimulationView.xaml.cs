using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für GarantieSimulationView.xaml
    /// </summary>
    internal sealed partial class GarantieSimulationView : UserControl
    {
        public GarantieSimulationView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new GarantieSimulationViewModel();
        }
    }
}
