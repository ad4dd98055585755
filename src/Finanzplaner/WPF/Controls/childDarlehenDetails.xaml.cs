using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für childDarlehenDetails.xaml: the payment years of the loans; the parent hands in its DarlehenViewModel.
    /// </summary>
    internal sealed partial class childDarlehenDetails : UserControl
    {
        public childDarlehenDetails()
        {
            InitializeComponent();
        }
    }
}
