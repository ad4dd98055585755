using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für Einkommensteuererklaerung.xaml: the taxable income (§ 2 (5) EStG) of the income tax calculator; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class Einkommensteuererklaerung : UserControl
    {
        public Einkommensteuererklaerung()
        {
            InitializeComponent();
        }
    }
}
