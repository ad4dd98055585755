using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// The EvreNex import dialog: file choice, the question for a contract the import cannot place
    /// by itself, the running totals and the button that adds the found contracts to the case. All
    /// logic is in EvrenexImportViewModel.
    /// </summary>
    internal sealed partial class EvrenexImportView : UserControl
    {
        public EvrenexImportView()
        {
            InitializeComponent();
        }
    }
}
