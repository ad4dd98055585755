using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// The real estate of the case (the list of the real-estate view model). Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rImmobilien : UserControl
    {
        public rImmobilien()
        {
            InitializeComponent();
        }
    }
}
