using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The children of the case: the children grid with the children view model of the screen. Its DataContext is a view model with a KinderViewModel: the customer screen's (KundenverwaltungViewModel) or the children window's (Kinder_SubWindow_ViewModel).
    /// </summary>
    public sealed partial class rKinderView : UserControl
    {
        public rKinderView()
        {
            InitializeComponent();
        }
    }
}
