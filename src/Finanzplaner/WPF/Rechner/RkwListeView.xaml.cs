/*
 * Creating this control runs InitializeComponent, which builds its visual tree from the paired
 * XAML.
 */
using System.Windows.Controls;


namespace Finanzplaner.WPF.Rechner {
  internal sealed partial class RkwListeView : UserControl {

    public RkwListeView () => InitializeComponent();
  }
}
