using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KapitalkontoView.xaml
    /// </summary>
    internal sealed partial class KapitalkontoView : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the tab control declared in KapitalkontoView.xaml.
        /// </summary>
        public KapitalkontoView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new KapitalkontoViewModel();
        }
    }
}
