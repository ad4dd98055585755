using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Editor for the benefit schedule (Staffel) of a disability pension; entries are added and cleared through
    /// the view model's commands.
    /// </summary>
    internal sealed partial class childRentenStaffelBU : UserControl
    {
        public childRentenStaffelBU()
        {
            InitializeComponent();
        }
    }
}
