using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für subGehaltsrechner.xaml
    /// </summary>
    internal sealed partial class subGehaltsrechner : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the layout from subGehaltsrechner.xaml and creates its named
        /// elements; anything using them must run after it. The view brings its own view model, as
        /// VVM.GetView expects (it marks it as company calculation for the Firmenrechner entry).
        /// </summary>
        public subGehaltsrechner()
        {
            InitializeComponent();
            DataContext = new GehaltsrechnerViewModel();
        }
    }
}
