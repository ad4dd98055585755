/*
 * Code-behind for a user control that only initializes its XAML content.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
  internal sealed partial class HinweisVorsorgeView : UserControl
  {
    public HinweisVorsorgeView()
    {
      InitializeComponent();
    }
  }
}
