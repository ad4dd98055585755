using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Auswertung für das Berechnung der Auszahlungsphase im Ruhestand. Dieses Steuerelement wird für die
    /// sofortige oder kurze Verzögerte Berechnung von Auszahlungsverträgen im Bereich Ruhestand genutzt
    /// </summary>
    internal sealed partial class AuswertungRuhestandShortView : UserControl
    {
        public AuswertungRuhestandShortView()
        {
            // Builds the evaluation view from XAML; the code-behind adds no calculation or logic
            // of its own.
            this.InitializeComponent();
        }
    }
}
