/*
 * Public WPF user control whose constructor only builds the XAML-declared content, with no further
 * logic added in this code.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VermieteteImmobilieAbschreibungen.xaml
    /// </summary>
    public partial class VermieteteImmobilieAbschreibungen : UserControl
    {
        public VermieteteImmobilieAbschreibungen()
        {
            InitializeComponent();
        }
    }
}
