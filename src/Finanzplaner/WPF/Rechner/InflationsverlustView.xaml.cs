using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für InflationsverlustView.xaml: the inflation loss; the view brings its own view model.
    /// </summary>
    internal sealed partial class InflationsverlustView : UserControl
    {
        public InflationsverlustView()
        {
            InitializeComponent();
            DataContext = new InflationsverlustViewModel();
        }
    }
}
