using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Vergleich der optimierten Abrechnung mit einer alternativen Bruttolohnerhöhung; gebunden
    /// am Datenkontext des Fensters (GehaltsrechnerViewModel).
    /// </summary>
    internal sealed partial class Gehaltsansicht3 : UserControl
    {
        public Gehaltsansicht3()
        {
            InitializeComponent();
        }
    }
}
