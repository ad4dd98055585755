using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für EinkommensteuerrechnerView.xaml
    /// </summary>
    internal sealed partial class EinkommensteuerrechnerView : UserControl
    {
        /// <summary>
        /// InitializeComponent must run first here, because it loads the markup layout; named
        /// elements from the XAML stay null until it has run. The view brings its own view model,
        /// as VVM.GetView expects of the registered views.
        /// </summary>
        public EinkommensteuerrechnerView()
        {
            InitializeComponent();
            DataContext = new EinkommensteuerrechnerViewModel();
        }
    }
}
