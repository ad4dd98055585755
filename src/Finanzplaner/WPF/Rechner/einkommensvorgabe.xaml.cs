/*
 * Code-behind for the Einkommensvorgabe user control; the constructor only loads its XAML layout
 * and sets no DataContext here.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für Einkommensvorgabe.xaml
    /// </summary>
    public sealed partial class Einkommensvorgabe : UserControl
    {
        public Einkommensvorgabe()
        {
            this.InitializeComponent();
        }
    }
}
