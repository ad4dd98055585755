using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ZinswaageView.xaml: two loan offers side by side (rate, repayment,
    /// fixed-rate period) with the calculator's rates, residual debts and verdict. The view brings
    /// its own view model, as VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class ZinswaageView : UserControl
    {
        public ZinswaageView()
        {
            InitializeComponent();
            DataContext = new ZinswaageViewModel();
        }
    }
}
