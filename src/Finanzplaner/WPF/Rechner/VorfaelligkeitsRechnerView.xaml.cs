using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VorfaelligkeitsRechnerView.xaml: the prepayment penalty of a loan: its inputs, the penalty and the repayment rows; the view brings its own view model.
    /// </summary>
    internal sealed partial class VorfaelligkeitsRechnerView : UserControl
    {
        public VorfaelligkeitsRechnerView()
        {
            InitializeComponent();
            DataContext = new VorfaelligkeitsRechnerViewModel();
        }
    }
}
