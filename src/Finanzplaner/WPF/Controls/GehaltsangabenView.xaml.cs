/*
 * Code-behind that loads the control's XAML layout and exposes a fixed German hint text, which
 * tells users to enter only recurring special payments.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    internal sealed partial class GehaltsangabenView : UserControl
    {
        
        public GehaltsangabenView()
        {
            // Builds the content declared in XAML.
            this.InitializeComponent();
        }

        /// <summary>
        /// Has no setter and raises no change notification, so a binding reads it once.
        /// </summary>
        public string HinweisSonderzahlung
        {
            get
            {
                return "Tragen Sie hier nur regelmäßig wiederkehrende Sonderzahlungen ein. Dies ist z. B. Weihnachtsgeld.\r\nNicht eingetragen werden sollten nur einmalig erfolgende Sonderzahlungen.";
            }
        }
    }
}
