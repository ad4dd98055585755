using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Interaktionslogik für VersorgungsStatusView.xaml: the provision status; the view brings its own view model.
    /// </summary>
    internal sealed partial class VersorgungsStatusView : UserControl
    {
        public VersorgungsStatusView()
        {
            InitializeComponent();
            DataContext = new VersorgungsStatusViewModel();
        }
    }
}
