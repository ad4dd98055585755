using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Ergebnissdaten für ein Darlehen in einer ListView
    /// </summary>
    internal sealed partial class DarlehenErgebnisse : UserControl
    {
        public DarlehenErgebnisse()
        {
            // The named elements of the XAML exist only after this call.
            this.InitializeComponent();
        }
    }
}
