using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für FinanzierungsmelreVo.xaml: the financing calculator, inputs and results of the selected
    /// loan. The view brings its own view model, as VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class FinanzierungsmelreVo : UserControl
    {
        public FinanzierungsmelreVo()
        {
            InitializeComponent();
            DataContext = new FinanzierungsmelreVoViewModel();
        }
    }
}
