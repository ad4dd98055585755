using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für MietenKaufenView.xaml: Mieten oder Kaufen. The view brings its own view model, as
    /// VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class MietenKaufenView : UserControl
    {
        public MietenKaufenView()
        {
            InitializeComponent();
            DataContext = new MietenKaufenViewModel();
        }
    }
}
