using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Editor for the benefit schedule (Staffel) of an accident pension; entries are added and cleared through
    /// the view model's commands.
    /// </summary>
    internal sealed partial class childRentenStaffel : UserControl
    {
        public childRentenStaffel()
        {
            InitializeComponent();
        }
    }
}
