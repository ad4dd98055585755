using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für Renteninformation.xaml: the figures of the statutory pension statement (Renteninformation).
    /// </summary>
    internal sealed partial class Renteninformation : UserControl
    {
        public Renteninformation()
        {
            InitializeComponent();
        }
    }
}
