using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für childUInfo.xaml: the levy rates (U1/U2) of the health insurers; the caller hands in its childUInfoViewModel.
    /// </summary>
    internal sealed partial class childUInfo : UserControl
    {
        public childUInfo()
        {
            InitializeComponent();
        }
    }
}
