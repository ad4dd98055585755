using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für AGStSteuerparameter.xaml: the tax and fund parameters of the comparison; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class AGStSteuerparameter : UserControl
    {
        public AGStSteuerparameter()
        {
            InitializeComponent();
        }
    }
}
