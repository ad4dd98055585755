using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für RiesterrechnerView.xaml: the Riester calculator, the Riester inputs of client and partner
    /// and the account per year. The view brings its own view model, as VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class RiesterrechnerView : UserControl
    {
        public RiesterrechnerView()
        {
            InitializeComponent();
            DataContext = new RiesterrechnerViewModel();
        }
    }
}
