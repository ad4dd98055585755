using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Finanzrechner
{
    /// <summary>
    /// Interaktionslogik für MultiTabelleGrafik.xaml: the multitool's table of the yearly comparison; the multitool hands in its view model.
    /// </summary>
    internal sealed partial class MultiTabelleGrafik : UserControl
    {
        public MultiTabelleGrafik()
        {
            InitializeComponent();
        }
    }
}
