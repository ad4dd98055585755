using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The contracts of the case (insurances and provisions) with the commands to add, edit and delete one. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rVersicherungen : UserControl
    {
        public rVersicherungen()
        {
            InitializeComponent();
        }
    }
}
