using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VermieteteImmobilieAbschreibung.xaml: the two building depreciations
    /// of the let property, shown in a child window bound to its view model.
    /// </summary>
    public partial class VermieteteImmobilieAbschreibung : UserControl
    {
        public VermieteteImmobilieAbschreibung()
        {
            InitializeComponent();
        }
    }
}
