using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Goals of the case (the list of Fall.Ziele) with the command that adds one. Its DataContext is the customer screen's view model (KundenverwaltungViewModel).
    /// </summary>
    public sealed partial class rZiele : UserControl
    {
        public rZiele()
        {
            InitializeComponent();
        }
    }
}
