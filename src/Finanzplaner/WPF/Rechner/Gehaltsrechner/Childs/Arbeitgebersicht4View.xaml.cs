using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Variantenberechnung (Staffel A, B, C) aus Sicht des Arbeitgebers; gebunden am Datenkontext
    /// des Fensters (GehaltsrechnerViewModel).
    /// </summary>
    internal sealed partial class Arbeitgebersicht4View : UserControl
    {
        public Arbeitgebersicht4View()
        {
            InitializeComponent();
        }
    }
}
