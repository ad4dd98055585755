using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Anzeige der Liste aller Kinder
    /// </summary>
    internal sealed partial class KinderGridView : UserControl
    {
        public KinderGridView()
        {
            // Builds the list layout from XAML; code-behind holds no further logic.
            this.InitializeComponent();
        }
    }
}
