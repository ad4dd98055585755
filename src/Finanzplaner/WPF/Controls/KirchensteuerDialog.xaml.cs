using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für KirchensteuerDialog.xaml: the church tax of one person; the caller hands in its KirchensteuerDialogModel.
    /// </summary>
    internal sealed partial class KirchensteuerDialog : UserControl
    {
        public KirchensteuerDialog()
        {
            InitializeComponent();
        }
    }
}
