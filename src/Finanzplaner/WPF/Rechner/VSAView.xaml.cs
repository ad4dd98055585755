using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VSAView.xaml: the asset structure analysis; the view brings its own view model.
    /// </summary>
    internal sealed partial class VSAView : UserControl
    {
        public VSAView()
        {
            InitializeComponent();
            DataContext = new VSAViewModel();
        }
    }
}
