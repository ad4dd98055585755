using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVCheckView.xaml: the life/pension insurance check (cancel or keep); the view brings its own view model.
    /// </summary>
    internal sealed partial class LVCheckView : UserControl
    {
        public LVCheckView()
        {
            InitializeComponent();
            DataContext = new LVCheckViewModel();
        }
    }
}
