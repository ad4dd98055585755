using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed partial class PensionsrechnerView : UserControl
    {
        public PensionsrechnerView()
        {
            // InitializeComponent loads the XAML layout; named elements stay null until it has
            // run, so it must come first.
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new PensionsrechnerViewModel();
        }
    }
}
