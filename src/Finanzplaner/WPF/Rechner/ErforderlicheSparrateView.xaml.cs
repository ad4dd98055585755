using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ErforderlicheSparrateView.xaml: the required savings rate; the view brings its own view model.
    /// </summary>
    internal sealed partial class ErforderlicheSparrateView : UserControl
    {
        public ErforderlicheSparrateView()
        {
            InitializeComponent();
            DataContext = new ErforderlicheSparrateViewModel();
        }
    }
}
