using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childHinweisKV.xaml: the explanation of the health insurance contributions; the caller hands in its KrankenversicherungDialogModel.
    /// </summary>
    internal sealed partial class childHinweisKV : UserControl
    {
        public childHinweisKV()
        {
            InitializeComponent();
        }
    }
}
