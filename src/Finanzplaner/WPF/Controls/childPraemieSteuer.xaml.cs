using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für childPraemieSteuer.xaml: the tax inputs of the premium savings
    /// calculator, bound to PraemienSparenViewModel.
    /// </summary>
    internal sealed partial class childPraemieSteuer : UserControl
    {
        public childPraemieSteuer()
        {
            InitializeComponent();
        }
    }
}
