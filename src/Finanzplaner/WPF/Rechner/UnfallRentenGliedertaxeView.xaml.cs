using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für UnfallRentenGliedertaxeView.xaml: the limb-loss table, shown in a child
    /// window bound to UnfallRentenGliedertaxeViewModel.
    /// </summary>
    internal sealed partial class UnfallRentenGliedertaxeView : UserControl
    {
        public UnfallRentenGliedertaxeView()
        {
            InitializeComponent();
        }
    }
}
