/*
 * Code-behind for a WPF user control that adds no behavior; construction just loads its
 * XAML-defined layout.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für TabellenRechnerSteuererfassung.xaml
    /// </summary>
    internal partial class TabellenRechnerSteuererfassung : UserControl
    {
        public TabellenRechnerSteuererfassung()
        {
            InitializeComponent();
        }
    }
}
