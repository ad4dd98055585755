using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für UnfallCustomProgressionView.xaml: own accident tariffs (progression, extra benefit); the caller hands in its UnfallCustomProgressionViewModel.
    /// </summary>
    internal sealed partial class UnfallCustomProgressionView : UserControl
    {
        public UnfallCustomProgressionView()
        {
            InitializeComponent();
        }
    }
}
