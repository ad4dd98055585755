using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KrankentagegeldView.xaml: the sickness daily allowance calculator; the view brings its own view model.
    /// </summary>
    internal sealed partial class KrankentagegeldView : UserControl
    {
        public KrankentagegeldView()
        {
            InitializeComponent();
            DataContext = new KrankentagegeldViewModel();
        }
    }
}
