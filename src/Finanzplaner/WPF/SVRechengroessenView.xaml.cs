using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Interaction logic for SVRechengroessenView.xaml
    /// </summary>
    internal sealed partial class SVRechengroessenView : UserControl
    {
        public SVRechengroessenView()
        {
            // InitializeComponent builds the empty Grid from the XAML; without it the view stays
            // blank.
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new SVRechengroessenViewModel();
        }
    }
}
