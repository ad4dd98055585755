using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
        
namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Eingaben der Daten für Kinder
    /// </summary>
    internal sealed partial  class KinderGrid : UserControl
    {
        public KinderGrid()
        {
            // Loads the XAML input mask; no logic lives in code-behind here.
            this.InitializeComponent();
        }
    }
}
