using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für FörderAnalyse.xaml: the state subsidy analysis; the view brings its own view model.
    /// </summary>
    internal sealed partial class FörderAnalyse : UserControl
    {
        public FörderAnalyse()
        {
            InitializeComponent();
            DataContext = new FörderAnalyseViewModel();
        }
    }
}
