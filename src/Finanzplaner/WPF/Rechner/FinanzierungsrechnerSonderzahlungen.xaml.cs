using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für FinanzierungsrechnerSonderzahlungen.xaml: the special repayments and fees of a loan (Eingaben.Sondertilgungen): the financing calculator's, or the selected loan of the loan list or of the let property.
    /// </summary>
    internal sealed partial class FinanzierungsrechnerSonderzahlungen : UserControl
    {
        public FinanzierungsrechnerSonderzahlungen()
        {
            InitializeComponent();
        }
    }
}
