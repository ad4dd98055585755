using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für FinanzierungsmelreVo.xaml: the financing calculator; its view model (FinanzierungsmelreVoViewModel, area ins) does not exist yet, so the view binds the inputs and results by the names the other calculators' view models use (Eingaben, Ergebnis).
    /// </summary>
    internal sealed partial class FinanzierungsmelreVo : UserControl
    {
        public FinanzierungsmelreVo()
        {
            InitializeComponent();
        }
    }
}
