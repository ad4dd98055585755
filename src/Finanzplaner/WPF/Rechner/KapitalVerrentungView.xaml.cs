using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KapitalVerrentungView.xaml: the table calculator for the monthly pay-out from a capital, bound to KapitalVerrentungViewModel.
    /// </summary>
    internal sealed partial class KapitalVerrentungView : UserControl
    {
        public KapitalVerrentungView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new KapitalVerrentungViewModel();
        }
    }
}
