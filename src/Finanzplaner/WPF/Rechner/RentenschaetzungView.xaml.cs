using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für RentenschätzungView.xaml: the estimate of the statutory and disability pension (Rentenschaetzer); its view model does not exist yet.
    /// </summary>
    internal sealed partial class RentenschätzungView : UserControl
    {
        public RentenschätzungView()
        {
            InitializeComponent();
        }
    }
}
