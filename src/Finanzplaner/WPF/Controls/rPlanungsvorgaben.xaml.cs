using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The planning defaults of the case: opens the calculation parameters (Berechnungsparameter) of the screen. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rPlanungsvorgaben : UserControl
    {
        public rPlanungsvorgaben()
        {
            InitializeComponent();
        }
    }
}
