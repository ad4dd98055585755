using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VermieteteImmobilieView.xaml: the let property; the view brings its own view model.
    /// </summary>
    internal sealed partial class VermieteteImmobilieView : UserControl
    {
        public VermieteteImmobilieView()
        {
            InitializeComponent();
            DataContext = new VermieteteImmobilieViewModel();
        }

        /// <summary>
        /// A loan picked in the list becomes the view model's selected loan, which the loan buttons act on. The view
        /// model's selection must never be empty, so a cleared selection is not handed on.
        /// </summary>
        private void Darlehen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((DataGrid)sender).SelectedItem is Finanzplaner.Finanzierungsrechner.Finanzierungsrechner darlehen && DataContext is VermieteteImmobilieViewModel vm && vm.SelectedItem != darlehen)
                vm.SelectedItem = darlehen;
        }
    }
}
