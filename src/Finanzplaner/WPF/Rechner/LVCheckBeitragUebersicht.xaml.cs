using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVCheckBeitragUebersicht.xaml: the contributions of the life insurance check; the check hands in its view model.
    /// </summary>
    internal sealed partial class LVCheckBeitragUebersicht : UserControl
    {
        public LVCheckBeitragUebersicht()
        {
            InitializeComponent();
        }
    }
}
