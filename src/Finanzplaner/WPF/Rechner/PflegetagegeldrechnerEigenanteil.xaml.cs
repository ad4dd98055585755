using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Child window of the care calculator: the own share of inpatient care per care grade, the
    /// statutory benefit and the resulting total cost, which can be taken over as the care costs.
    /// </summary>
    internal sealed partial class PflegetagegeldrechnerEigenanteil : UserControl
    {
        public PflegetagegeldrechnerEigenanteil()
        {
            InitializeComponent();
        }
    }
}
