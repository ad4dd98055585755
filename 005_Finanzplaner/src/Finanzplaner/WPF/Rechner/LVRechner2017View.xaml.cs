using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVRechner2017View.xaml: the LV QuickCheck 2017; its view model (area ins) does not exist yet, so the view binds the inputs by the name the other calculators' view models use (Eingaben).
    /// </summary>
    internal sealed partial class LVRechner2017View : UserControl
    {
        public LVRechner2017View()
        {
            InitializeComponent();
        }
    }
}
