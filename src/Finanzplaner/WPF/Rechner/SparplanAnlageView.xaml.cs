using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für SparplanAnlageView.xaml: the table calculator for a savings plan with an initial investment, bound to SparplanAnlageViewModel.
    /// </summary>
    internal sealed partial class SparplanAnlageView : UserControl
    {
        public SparplanAnlageView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new SparplanAnlageViewModel();
        }
    }
}
