using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VSAOptionenView.xaml: the options of the asset structure analysis; the analysis hands in its view model.
    /// </summary>
    internal sealed partial class VSAOptionenView : UserControl
    {
        public VSAOptionenView()
        {
            InitializeComponent();
        }
    }
}
