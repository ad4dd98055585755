using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KostenChildListe.xaml: the cost entry list of the cost calculator; the caller hands in the view model.
    /// </summary>
    internal sealed partial class KostenChildListe : UserControl
    {
        public KostenChildListe()
        {
            InitializeComponent();
        }
    }
}
