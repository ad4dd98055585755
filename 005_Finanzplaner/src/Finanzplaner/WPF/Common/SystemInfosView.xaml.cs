using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
  internal sealed partial class SystemInfosView : UserControl
  {
    public SystemInfosView()
    {
      InitializeComponent();
    }
  }
}
