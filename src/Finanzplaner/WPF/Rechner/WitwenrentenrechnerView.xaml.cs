using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für WitwenrentenrechnerView.xaml: the survivor's pension; the view brings its own view model.
    /// </summary>
    internal sealed partial class WitwenrentenrechnerView : UserControl
    {
        public WitwenrentenrechnerView()
        {
            InitializeComponent();
            DataContext = new WitwenrentenrechnerViewModel();
        }
    }
}
