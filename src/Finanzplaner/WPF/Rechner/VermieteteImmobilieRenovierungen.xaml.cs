using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VermieteteImmobilieRenovierungen.xaml: the modernisations of the let property; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class VermieteteImmobilieRenovierungen : UserControl
    {
        public VermieteteImmobilieRenovierungen()
        {
            InitializeComponent();
        }
    }
}
