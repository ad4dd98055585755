using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für PflegetagegeldRechnerView.xaml: the long-term care daily allowance; the view brings its own view model.
    /// </summary>
    internal sealed partial class PflegetagegeldRechnerView : UserControl
    {
        public PflegetagegeldRechnerView()
        {
            InitializeComponent();
            DataContext = new PflegetagegeldRechnerViewModel();
        }
    }
}
