using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für UmlaufrenditeView.xaml: the yield on bonds outstanding; the view brings its own view model.
    /// </summary>
    internal sealed partial class UmlaufrenditeView : UserControl
    {
        public UmlaufrenditeView()
        {
            InitializeComponent();
            DataContext = new UmlaufrenditeViewModel();
        }
    }
}
