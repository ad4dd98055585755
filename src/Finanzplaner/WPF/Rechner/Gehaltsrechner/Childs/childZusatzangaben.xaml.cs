using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childZusatzangaben.xaml: the additional inputs of the salary calculator; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class childZusatzangaben : UserControl
    {
        public childZusatzangaben()
        {
            InitializeComponent();
        }
    }
}
