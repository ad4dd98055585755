using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für BeteiligungenInnerView.xaml: the selected holding of the case; the parent hands in its BeteiligungenViewModel.
    /// </summary>
    internal sealed partial class BeteiligungenInnerView : UserControl
    {
        public BeteiligungenInnerView()
        {
            InitializeComponent();
        }
    }
}
