/*
 * WPF user control code-behind; the constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;


namespace Finanzplaner.WPF.Rechner {
  internal sealed partial class DepotlisteView : UserControl {

    public DepotlisteView () => InitializeComponent();
  }
}
