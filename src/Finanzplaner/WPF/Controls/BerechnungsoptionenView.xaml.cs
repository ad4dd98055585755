using System.Windows.Controls;
using Finanzplaner.WPF.Common.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für BerechnungsoptionenView.xaml: die Berechnungs-Parameter (Steigerungen der Rechengrößen) mit den
    /// Sprüngen in die Rechner dahinter; die View bringt ihr BerechnungsoptionenViewModel selbst mit.
    /// </summary>
    internal sealed partial class BerechnungsoptionenView : UserControl
    {
        public BerechnungsoptionenView()
        {
            InitializeComponent();
            DataContext = new BerechnungsoptionenViewModel();
        }
    }
}
