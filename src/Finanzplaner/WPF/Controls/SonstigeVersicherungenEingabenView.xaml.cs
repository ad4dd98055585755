using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für SonstigeVersicherungenEingabenView.xaml: the selected other insurance of the case; the parent hands in its SonstigeVersicherungenViewModel.
    /// </summary>
    internal sealed partial class SonstigeVersicherungenEingabenView : UserControl
    {
        public SonstigeVersicherungenEingabenView()
        {
            InitializeComponent();
        }
    }
}
