using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The loans of the case: the loan list with the loan view model of the screen. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rDarlehen : UserControl
    {
        public rDarlehen()
        {
            InitializeComponent();
        }
    }
}
