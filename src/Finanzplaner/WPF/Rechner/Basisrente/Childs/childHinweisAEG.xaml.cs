using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Basisrente.Childs
{
    /// <summary>
    /// Interaktionslogik für childHinweisAEG.xaml: the note on the general tax advantage under AltEinkG/BEG; VVM.GetView sets its view model.
    /// </summary>
    internal sealed partial class childHinweisAEG : UserControl
    {
        public childHinweisAEG()
        {
            InitializeComponent();
        }
    }
}
