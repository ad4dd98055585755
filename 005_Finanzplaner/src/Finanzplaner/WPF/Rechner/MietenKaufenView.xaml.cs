using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für MietenKaufenView.xaml: renting or buying; its view model (MietenKaufenViewModel) and calculator do not exist yet, so the view binds the inputs and results by the names the other calculators' view models use (Eingaben, Ergebnis).
    /// </summary>
    internal sealed partial class MietenKaufenView : UserControl
    {
        public MietenKaufenView()
        {
            InitializeComponent();
        }
    }
}
