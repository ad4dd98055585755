using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KapitalBedarfView.xaml: the table calculator for the capital a monthly pay-out needs, bound to KapitalBedarfViewModel.
    /// </summary>
    internal sealed partial class KapitalBedarfView : UserControl
    {
        public KapitalBedarfView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new KapitalBedarfViewModel();
        }
    }
}
