using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Riesterrechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childZPersonenkreis.xaml: the group of persons entitled to the Riester allowance; VVM.GetView sets its view model.
    /// </summary>
    internal sealed partial class childZPersonenkreis : UserControl
    {
        public childZPersonenkreis()
        {
            InitializeComponent();
        }
    }
}
