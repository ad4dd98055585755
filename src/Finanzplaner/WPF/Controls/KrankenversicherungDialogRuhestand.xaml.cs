using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für KrankenversicherungDialogRuhestand.xaml: the health insurance in retirement; the caller hands in its KrankenversicherungDialogRuhestandModel.
    /// </summary>
    internal sealed partial class KrankenversicherungDialogRuhestand : UserControl
    {
        public KrankenversicherungDialogRuhestand()
        {
            InitializeComponent();
        }
    }
}
