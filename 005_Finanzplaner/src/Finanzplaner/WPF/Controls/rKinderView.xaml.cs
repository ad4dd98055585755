using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The children of the case: the children grid with the children view model of the screen. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rKinderView : UserControl
    {
        public rKinderView()
        {
            InitializeComponent();
        }
    }
}
