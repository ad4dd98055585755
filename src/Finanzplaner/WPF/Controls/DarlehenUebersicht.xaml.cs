using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für DarlehenUebersicht.xaml: the overview of the loans; the parent hands in its DarlehenViewModel.
    /// </summary>
    internal sealed partial class DarlehenUebersicht : UserControl
    {
        public DarlehenUebersicht()
        {
            InitializeComponent();
        }
    }
}
