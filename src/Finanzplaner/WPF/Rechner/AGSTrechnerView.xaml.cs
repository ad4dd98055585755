using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für AGSTrechnerView.xaml: the fund-linked vs. classic life insurance comparison with its inputs and yearly rows; the view brings its own view model, as VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class AGSTrechnerView : UserControl
    {
        public AGSTrechnerView()
        {
            InitializeComponent();
            DataContext = new AGSTrechnerViewModel();
        }
    }
}
