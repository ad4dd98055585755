using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für EinkommensteuerRechnerDetails.xaml: the further incomes of the income tax calculator; the calculator hands in its view model.
    /// </summary>
    internal sealed partial class EinkommensteuerRechnerDetails : UserControl
    {
        public EinkommensteuerRechnerDetails()
        {
            InitializeComponent();
        }
    }
}
