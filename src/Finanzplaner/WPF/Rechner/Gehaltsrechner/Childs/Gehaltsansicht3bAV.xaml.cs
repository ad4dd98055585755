using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Vergleich der optimierten Abrechnung mit der Abrechnung nach neuer bAV; gebunden am
    /// Datenkontext des Fensters (GehaltsrechnerViewModel).
    /// </summary>
    internal sealed partial class Gehaltsansicht3bAV : UserControl
    {
        public Gehaltsansicht3bAV()
        {
            InitializeComponent();
        }
    }
}
