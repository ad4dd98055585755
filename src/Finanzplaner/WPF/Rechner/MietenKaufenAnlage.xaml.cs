using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für MietenKaufenAnlage.xaml: the investment comparison of renting or buying (rows of MietenKaufenAnlageEintrag).
    /// </summary>
    internal sealed partial class MietenKaufenAnlage : UserControl
    {
        public MietenKaufenAnlage()
        {
            InitializeComponent();
        }
    }
}
