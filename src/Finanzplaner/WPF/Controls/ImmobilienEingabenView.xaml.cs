using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für ImmobilienEingabenView.xaml: the selected property of the case; the parent hands in its ImmobilienViewModel.
    /// </summary>
    internal sealed partial class ImmobilienEingabenView : UserControl
    {
        public ImmobilienEingabenView()
        {
            InitializeComponent();
        }
    }
}
