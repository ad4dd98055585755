using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ROptionsView.xaml: the calculation parameters; the view brings its own view model.
    /// </summary>
    internal sealed partial class ROptionsView : UserControl
    {
        public ROptionsView()
        {
            InitializeComponent();
            DataContext = new ROptionsViewModel();
        }
    }
}
