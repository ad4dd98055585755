using System.Windows.Controls;

namespace Finanzplaner.WPF.Common.Tabellen.SonstigeVersicherungen.Childs
{
    /// <summary>
    /// Child window of the death benefits: the table of the sums insured by insurance year and the
    /// resulting sum of every year.
    /// </summary>
    internal sealed partial class childLeistungTodesfall : UserControl
    {
        public childLeistungTodesfall()
        {
            InitializeComponent();
        }
    }
}
