using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für MietenKaufenTilgungsplan.xaml: the repayment plan of renting or buying (rows of MietenKaufenTPEintrag).
    /// </summary>
    internal sealed partial class MietenKaufenTilgungsplan : UserControl
    {
        public MietenKaufenTilgungsplan()
        {
            InitializeComponent();
        }
    }
}
