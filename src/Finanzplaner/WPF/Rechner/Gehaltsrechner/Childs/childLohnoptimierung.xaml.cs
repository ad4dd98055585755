using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childLohnoptimierung.xaml: the wage optimisation of the salary calculator; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class childLohnoptimierung : UserControl
    {
        public childLohnoptimierung()
        {
            InitializeComponent();
        }
    }
}
