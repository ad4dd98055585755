using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The expenses of the case: the expenses grid with the expenses view model of the screen. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rAusgabenView : UserControl
    {
        public rAusgabenView()
        {
            InitializeComponent();
        }
    }
}
