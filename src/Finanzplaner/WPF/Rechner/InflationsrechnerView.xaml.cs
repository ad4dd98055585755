using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für InflationsrechnerView.xaml
    /// </summary>
    internal sealed partial class InflationsrechnerView : UserControl
    {
        public InflationsrechnerView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new InflationsrechnerViewModel();
        }
        /// <summary>
        /// Bound to the age field's TextChanged event in the XAML, so removing or renaming it
        /// breaks the layout load.
        /// </summary>
        private void FpAlterBox_TextChanged(object sender, TextChangedEventArgs e)
        {

        }
    }
}
