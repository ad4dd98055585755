using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für PraemienSparenView.xaml: bonus savings; the view brings its own view model.
    /// </summary>
    internal sealed partial class PraemienSparenView : UserControl
    {
        public PraemienSparenView()
        {
            InitializeComponent();
            DataContext = new PraemienSparenViewModel();
        }
    }
}
