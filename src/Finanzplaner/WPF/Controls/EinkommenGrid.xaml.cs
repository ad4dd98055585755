using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige von Gehalt oder pauschaler alternativer Eingabe 
    /// </summary>
    internal sealed partial class EinkommenGrid : UserControl
    {
        public EinkommenGrid()
        {
            // Builds the layout from XAML; the code-behind adds nothing else.
            this.InitializeComponent();
        }
    }
}
