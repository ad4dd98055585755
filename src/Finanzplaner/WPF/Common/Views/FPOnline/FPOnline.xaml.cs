using System.Windows.Controls;

namespace Finanzplaner.WPF.Common.Views.FPOnline
{
    /// <summary>
    /// Screen of the "FinanzPlaner Online" menu entry; MainWindow hands in its FPOnlineViewModel
    /// as DataContext.
    /// </summary>
    internal sealed partial class FPOnline : UserControl
    {
        public FPOnline()
        {
            InitializeComponent();
        }
    }
}
