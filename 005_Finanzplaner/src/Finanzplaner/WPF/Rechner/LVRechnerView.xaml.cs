using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVRechnerView.xaml: the life insurance calculator; its view model (LVRechnerViewModel, area ins) does not exist yet, so the view binds the inputs and results by the names the other calculators' view models use (Eingaben, Ergebnis).
    /// </summary>
    internal sealed partial class LVRechnerView : UserControl
    {
        public LVRechnerView()
        {
            InitializeComponent();
        }
    }
}
