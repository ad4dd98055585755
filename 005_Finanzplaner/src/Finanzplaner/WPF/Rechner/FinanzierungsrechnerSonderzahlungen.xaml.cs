using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für FinanzierungsrechnerSonderzahlungen.xaml: the special repayments and fees of the financing calculator, handed in by it (Eingaben.Sondertilgungen).
    /// </summary>
    internal sealed partial class FinanzierungsrechnerSonderzahlungen : UserControl
    {
        public FinanzierungsrechnerSonderzahlungen()
        {
            InitializeComponent();
        }
    }
}
