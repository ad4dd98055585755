using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The incomes of the case: the income grid with the income view model of the screen. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rEinkommenView : UserControl
    {
        public rEinkommenView()
        {
            InitializeComponent();
        }
    }
}
