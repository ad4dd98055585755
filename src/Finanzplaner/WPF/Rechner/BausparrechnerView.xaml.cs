using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed partial class BausparrechnerView : UserControl
    {
        public BausparrechnerView()
        {
            // Builds the XAML-defined layout; any later constructor code touching named controls
            // must follow this call.
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new BausparrechnerViewModel();
        }
    }
}
