using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Daten für ein Darlehen in einer ListView
    /// </summary>
    internal sealed partial class DarlehenListe : UserControl
    {
        public DarlehenListe()
        {
            // Loads the XAML layout; the code-behind adds no further behaviour.
            this.InitializeComponent();
        }
    }
}
