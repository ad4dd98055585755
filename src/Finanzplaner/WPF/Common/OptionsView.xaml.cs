/*
 * Hands the designer control to the options view model taken from the DataContext, then calls Load
 * on it.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
  internal sealed partial class OptionsView : UserControl
  {
    public OptionsView()
    {
      InitializeComponent();
      (this.DataContext as OptionsWindowModel).Designer = ctlDesigner;

      (this.DataContext as OptionsWindowModel).Load();
    }

  }
}
