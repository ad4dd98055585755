using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The assets of the case (the list of the assets view model) and their sum. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rVermoegenswerte : UserControl
    {
        public rVermoegenswerte()
        {
            InitializeComponent();
        }
    }
}
