using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Basisrente.Childs
{
    /// <summary>
    /// Interaktionslogik für childBasisRenteZahlungen.xaml: the additional contributions per year of the basic pension calculator; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class childBasisRenteZahlungen : UserControl
    {
        public childBasisRenteZahlungen()
        {
            InitializeComponent();
        }
    }
}
