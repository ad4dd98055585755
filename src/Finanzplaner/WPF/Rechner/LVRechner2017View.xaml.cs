using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVRechner2017View.xaml: the LV QuickCheck 2017; the view brings its own view model.
    /// </summary>
    internal sealed partial class LVRechner2017View : UserControl
    {
        public LVRechner2017View()
        {
            InitializeComponent();
            DataContext = new LVRechner2017ViewModel();
        }
    }
}
