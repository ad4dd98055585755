using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Retirement defaults of client and partner (wished retirement start, assumed increases, inflation) and the wished purchasing power in retirement. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rRuhestandsvorgaben : UserControl
    {
        public rRuhestandsvorgaben()
        {
            InitializeComponent();
        }
    }
}
