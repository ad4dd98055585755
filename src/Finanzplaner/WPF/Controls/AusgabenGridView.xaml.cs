using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Liste aller Ausgaben
    /// </summary>
    internal sealed partial class AusgabenGridView : UserControl
    {
        public AusgabenGridView()
        {
            // InitializeComponent builds the XAML tree; named elements are null before this call.
            this.InitializeComponent();
        }
    }
}
