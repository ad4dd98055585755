using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Beratungsthemen, ihre Aufgaben und die Aufgabenliste nach Priorität; DataContext ist das
    /// BeratungsmanagerViewModel.
    /// </summary>
    internal sealed partial class BeratungsmanagerView : UserControl
    {
        public BeratungsmanagerView()
        {
            this.InitializeComponent();
            DataContext = new BeratungsmanagerViewModel();
        }
    }
}
