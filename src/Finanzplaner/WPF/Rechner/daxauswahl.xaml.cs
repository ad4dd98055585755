/*
 * Code-behind for the DaxAuswahl user control; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    public sealed partial class DaxAuswahl : UserControl
    {
        public DaxAuswahl()
        {
            this.InitializeComponent();
        }
    }
}
