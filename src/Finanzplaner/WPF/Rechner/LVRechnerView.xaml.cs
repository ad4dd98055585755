using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVRechnerView.xaml: the life insurance calculator; the view brings its own view model.
    /// </summary>
    internal sealed partial class LVRechnerView : UserControl
    {
        public LVRechnerView()
        {
            InitializeComponent();
            DataContext = new LVRechnerViewModel();
        }
    }
}
