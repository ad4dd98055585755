using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für AGSTKostenErfassung.xaml: the costs of the fund-linked vs. classic comparison; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class AGSTKostenErfassung : UserControl
    {
        public AGSTKostenErfassung()
        {
            InitializeComponent();
        }
    }
}
