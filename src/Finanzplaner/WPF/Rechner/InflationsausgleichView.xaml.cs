using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für InflationsausgleichView.xaml: the inflation compensation; the view brings its own view model.
    /// </summary>
    internal sealed partial class InflationsausgleichView : UserControl
    {
        public InflationsausgleichView()
        {
            InitializeComponent();
            DataContext = new InflationsausgleichViewModel();
        }
    }
}
