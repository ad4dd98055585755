using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für AuswertungRuhestand.xaml: the retirement evaluation; the caller hands in its AuswertungRuhestandViewModel.
    /// </summary>
    internal sealed partial class AuswertungRuhestand : UserControl
    {
        public AuswertungRuhestand()
        {
            InitializeComponent();
        }
    }
}
