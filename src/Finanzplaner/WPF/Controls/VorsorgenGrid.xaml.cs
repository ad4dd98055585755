using Steuerelemente;
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Rechner;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF;
namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Eingabe einer Vorsorgemaßnahme Inline. Es können gleichzeitigmehrere Vorsorgemaßnahmen eingegeben und 
    /// angezeigt werden, daher ist dies als Collections gestaltet.
    /// </summary>
    internal sealed partial class VorsorgenGrid : UserControl
    {
        public VorsorgenGrid()
        {
            // Only loads the XAML; the code-behind keeps no per-entry state for the several
            // contracts shown.
            this.InitializeComponent();
        }
    }
}
