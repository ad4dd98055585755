/*
 * Constructing this control loads its XAML markup; no other logic lives here.
 */
using System.Windows.Controls;




namespace Finanzplaner.WPF.Rechner {
  internal sealed partial class DisplayAuswahl : UserControl {

    public DisplayAuswahl () => InitializeComponent ();
  }
}
