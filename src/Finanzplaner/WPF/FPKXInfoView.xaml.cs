using System.Windows.Controls;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Hint shown when an FPKX file is loaded; its check box stores FPKXInfoVerstecken.
    /// </summary>
    internal sealed partial class FPKXInfoView : UserControl
    {
        public FPKXInfoView()
        {
            InitializeComponent();
            DataContext = new FPKXInfoViewModel();
        }
    }
}
