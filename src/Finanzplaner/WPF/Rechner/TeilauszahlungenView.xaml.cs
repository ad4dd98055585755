/*
 * Public WPF user control whose code-behind only initializes the interface declared in XAML.
 */
using System.Windows.Controls;


namespace Finanzplaner.WPF.Rechner {

  public sealed partial class TeilauszahlungenView : UserControl {

    public TeilauszahlungenView () => InitializeComponent();
  }
}
