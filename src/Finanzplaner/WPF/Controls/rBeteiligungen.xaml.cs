using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The holdings of the case (the list of the holdings view model). Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rBeteiligungen : UserControl
    {
        public rBeteiligungen()
        {
            InitializeComponent();
        }
    }
}
