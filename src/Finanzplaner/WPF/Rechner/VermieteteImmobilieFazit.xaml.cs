using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VermieteteImmobilieFazit.xaml: the conclusion of the let-property
    /// calculator, shown in a child window bound to its view model.
    /// </summary>
    public partial class VermieteteImmobilieFazit : UserControl
    {
        public VermieteteImmobilieFazit()
        {
            InitializeComponent();
        }
    }
}
