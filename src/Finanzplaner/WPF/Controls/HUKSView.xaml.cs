using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für HUKSView.xaml: the list of the case's liability, accident, motor and property insurances; the caller hands in its SonstigeVersicherungenViewModel.
    /// </summary>
    internal sealed partial class HUKSView : UserControl
    {
        public HUKSView()
        {
            InitializeComponent();
        }
    }
}
