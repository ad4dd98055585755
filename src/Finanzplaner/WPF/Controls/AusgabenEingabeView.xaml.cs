using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für AusgabenEingabeView.xaml: the selected expense of the case; the parent hands in its AusgabenViewModel.
    /// </summary>
    internal sealed partial class AusgabenEingabeView : UserControl
    {
        public AusgabenEingabeView()
        {
            InitializeComponent();
        }
    }
}
