using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed partial class PfändungsschutzView : UserControl
    {
        /// <summary>
        /// Builds the layout from the XAML, and the view holds no logic of its own.
        /// </summary>
        public PfändungsschutzView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new PfändungsschutzViewModel();
        }
    }
}
