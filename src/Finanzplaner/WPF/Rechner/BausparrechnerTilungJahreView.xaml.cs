using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Tilgungsphase des Bauspar-Rechners: die Jahre des Bauspardarlehens des gewählten Szenarios mit der Summenzeile.
    /// </summary>
    internal sealed partial class BausparrechnerTilungJahreView : UserControl
    {
        public BausparrechnerTilungJahreView()
        {
            InitializeComponent();
        }
    }
}
