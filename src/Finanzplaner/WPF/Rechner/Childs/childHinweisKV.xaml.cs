using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childHinweisKV.xaml: the explanation of one person's health and care insurance contributions; the caller (the Basis-Rente calculator) hands in its view model with KVPerson set.
    /// </summary>
    internal sealed partial class childHinweisKV : UserControl
    {
        public childHinweisKV()
        {
            InitializeComponent();
        }
    }
}
