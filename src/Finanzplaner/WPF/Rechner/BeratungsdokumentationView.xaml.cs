using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für BeratungsdokumentationView.xaml: the general advice documentation (BeratungsdokumentationErgebnisse).
    /// </summary>
    internal sealed partial class BeratungsdokumentationView : UserControl
    {
        public BeratungsdokumentationView()
        {
            InitializeComponent();
        }
    }
}
