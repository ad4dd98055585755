using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Master data of client and partner (name, birth date, occupation, employer) with the pickers
    /// and employer commands of the customer screen. Its DataContext is the screen's view model.
    /// </summary>
    public sealed partial class rStammdatenView : UserControl
    {
        public rStammdatenView()
        {
            InitializeComponent();
        }
    }
}
