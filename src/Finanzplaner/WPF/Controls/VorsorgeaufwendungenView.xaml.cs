using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Dialog für die Eingabe der jährlichen Vorsorgeaufwendungen
    /// </summary>
    internal sealed partial class VorsorgeaufwendungenView : UserControl
    {
        public VorsorgeaufwendungenView()
        {
            // Builds the input dialog from XAML; the code-behind adds no other logic.
            this.InitializeComponent();
        }
    }
}
