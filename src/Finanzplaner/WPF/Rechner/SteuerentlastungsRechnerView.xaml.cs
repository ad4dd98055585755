using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für SteuerentlastungsRechnerView.xaml: the tax relief of the Bürgerentlastungsgesetz for the current case; the view brings its own view model.
    /// </summary>
    internal sealed partial class SteuerentlastungsRechnerView : UserControl
    {
        public SteuerentlastungsRechnerView()
        {
            InitializeComponent();
            DataContext = new SteuerentlastungsRechnerViewModel();
        }
    }
}
