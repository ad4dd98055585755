using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Eingabemaske für Vorsorgeverträge. Die Anzeige der Steuerelemente hängt dabei auch vom aktuell gewählten Vertrag ab.
    /// Die Anzeige innerhalb einem Window oder inline muss gesteuert werden.
    /// <remarks>
    /// Wird in verschiedenen Zuamenhängen verwendet:
    /// -1. im VorsorgenGridView-Listview als ItemTemplate im Container (GroupStyle)
    ///  2. im VorsoregenGrid in der Rentenansicht als Inline-Eingabemaske
    /// </remarks>
    /// </summary>
    internal sealed partial class VorsorgeEingabenView : UserControl
    {
        public VorsorgeEingabenView()
        {
            // The code-behind keeps no state of its own. This lets the same control serve as a
            // list item template and as an inline input mask.
            this.InitializeComponent();
        }
    }
}
