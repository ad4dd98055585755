using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für HistorischeChartsView.xaml
    /// </summary>
    internal sealed partial class HistorischeChartsView : UserControl
    {
        /// <summary>
        /// InitializeComponent builds the chart layout from the XAML; without it the view stays
        /// empty. The view brings its own view model, as VVM.GetView expects of the registered
        /// views.
        /// </summary>
        public HistorischeChartsView()
        {
            InitializeComponent();
            DataContext = new HistorischeChartsViewModel();
        }
    }
}
