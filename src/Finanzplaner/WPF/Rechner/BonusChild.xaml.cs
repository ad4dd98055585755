using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für BonusChild.xaml: the bonus entry of the cost calculator; the caller hands in its BonusChildViewModel.
    /// </summary>
    internal sealed partial class BonusChild : UserControl
    {
        public BonusChild()
        {
            InitializeComponent();
        }
    }
}
