using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Advice documentation of the case: the notes of the case and the commands that open the advice documentation and the Finanzanalyse DIN 77230. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rDokumentation : UserControl
    {
        public rDokumentation()
        {
            InitializeComponent();
        }
    }
}
