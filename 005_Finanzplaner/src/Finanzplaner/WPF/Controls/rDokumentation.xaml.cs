using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Advice documentation of the case: the notes of the case and the command that opens the advice documentation. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rDokumentation : UserControl
    {
        public rDokumentation()
        {
            InitializeComponent();
        }
    }
}
