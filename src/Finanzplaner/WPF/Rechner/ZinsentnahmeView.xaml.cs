using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ZinsentnahmeView.xaml
    /// </summary>
    internal partial class ZinsentnahmeView : UserControl
    {
        /// <summary>
        /// Only builds the layout; this code-behind holds no calculation logic.
        /// </summary>
        public ZinsentnahmeView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new ZinsentnahmeViewModel();
        }
    }
}
