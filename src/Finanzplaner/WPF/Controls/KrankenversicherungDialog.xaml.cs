using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für KrankenversicherungDialog.xaml: the health insurance of a person; the caller hands in its KrankenversicherungDialogModel.
    /// </summary>
    internal sealed partial class KrankenversicherungDialog : UserControl
    {
        public KrankenversicherungDialog()
        {
            InitializeComponent();
        }
    }
}
