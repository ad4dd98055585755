/*
 * WPF user control code-behind without logic of its own; the constructor only builds the content
 * declared in XAML.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für TabellenRechnerKostenerfassung.xaml
    /// </summary>
    internal partial class TabellenRechnerKostenerfassung : UserControl
    {
        public TabellenRechnerKostenerfassung()
        {
            InitializeComponent();
        }
    }
}
