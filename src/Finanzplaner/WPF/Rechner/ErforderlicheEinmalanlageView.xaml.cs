using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ErforderlicheEinmalanlageView.xaml: the required lump sum; the view brings its own view model.
    /// </summary>
    internal sealed partial class ErforderlicheEinmalanlageView : UserControl
    {
        public ErforderlicheEinmalanlageView()
        {
            InitializeComponent();
            DataContext = new ErforderlicheEinmalanlageViewModel();
        }
    }
}
