using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Basisrente.Childs
{
    /// <summary>
    /// Interaktionslogik für childSteuervorteile.xaml: the tax comparison of the existing provision expenses in the basic pension calculator; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class childSteuervorteile : UserControl
    {
        public childSteuervorteile()
        {
            InitializeComponent();
        }
    }
}
