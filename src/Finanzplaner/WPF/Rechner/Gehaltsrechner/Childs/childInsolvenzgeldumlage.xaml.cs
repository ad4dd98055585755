using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childInsolvenzgeldumlage.xaml: the insolvency benefit levy; VVM.GetView sets its view model.
    /// </summary>
    internal sealed partial class childInsolvenzgeldumlage : UserControl
    {
        public childInsolvenzgeldumlage()
        {
            InitializeComponent();
        }
    }
}
