using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Finanzanalyse DIN 77230: Bedarfsfelder, Finanzthemen, fehlende Angaben und die Ausdrucke;
    /// DataContext ist das FinanzanalyseNormViewModel.
    /// </summary>
    internal sealed partial class FinanzanalyseNormView : UserControl
    {
        public FinanzanalyseNormView()
        {
            this.InitializeComponent();
            DataContext = new FinanzanalyseNormViewModel();
        }
    }
}
