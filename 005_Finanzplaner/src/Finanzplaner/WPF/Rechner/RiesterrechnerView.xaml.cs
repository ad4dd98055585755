using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für RiesterrechnerView.xaml: the Riester calculator; its view model (area gp) does not exist yet.
    /// </summary>
    internal sealed partial class RiesterrechnerView : UserControl
    {
        public RiesterrechnerView()
        {
            InitializeComponent();
        }
    }
}
