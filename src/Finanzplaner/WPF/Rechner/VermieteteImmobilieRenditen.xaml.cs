/*
 * Public WPF user control code-behind; the constructor only loads the markup from XAML and adds
 * nothing else.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VermieteteImmobilieRenditen.xaml
    /// </summary>
    public partial class VermieteteImmobilieRenditen : UserControl
    {
        public VermieteteImmobilieRenditen()
        {
            InitializeComponent();
        }
    }
}
