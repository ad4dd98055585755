/*
 * WPF user control code-behind whose constructor only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    internal partial class WitwenRentenRechnerGP : UserControl
    {
        
        public WitwenRentenRechnerGP()
        {
            InitializeComponent();
        }
    }
}
