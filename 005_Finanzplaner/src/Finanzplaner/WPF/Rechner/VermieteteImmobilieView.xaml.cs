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
    }
}
