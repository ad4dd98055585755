using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KrankentagegeldView.xaml: the sickness daily allowance calculator; its view model (area ins) does not exist yet, so the view binds the inputs by the name the other calculators' view models use (Eingaben).
    /// </summary>
    internal sealed partial class KrankentagegeldView : UserControl
    {
        public KrankentagegeldView()
        {
            InitializeComponent();
        }
    }
}
