using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für VermoegenEingabenView.xaml: the selected asset of the case; the parent hands in its VermoegenViewModel.
    /// </summary>
    internal sealed partial class VermoegenEingabenView : UserControl
    {
        public VermoegenEingabenView()
        {
            InitializeComponent();
        }
    }
}
