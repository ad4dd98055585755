using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für GewerbesteuerRechnerView.xaml: the trade tax calculator; VVM.GetView sets its view model.
    /// </summary>
    internal sealed partial class GewerbesteuerRechnerView : UserControl
    {
        public GewerbesteuerRechnerView()
        {
            InitializeComponent();
        }
    }
}
