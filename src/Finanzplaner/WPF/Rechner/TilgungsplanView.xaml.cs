using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für TilgungsplanView.xaml: the repayment plan; the caller hands in its TilgungsplanViewModel.
    /// </summary>
    internal sealed partial class TilgungsplanView : UserControl
    {
        public TilgungsplanView()
        {
            InitializeComponent();
        }
    }
}
