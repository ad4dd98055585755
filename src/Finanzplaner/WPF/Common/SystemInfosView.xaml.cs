using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
  internal sealed partial class SystemInfosView : UserControl
  {
    public SystemInfosView()
    {
      InitializeComponent();
      // The view brings its own view model, as VVM.GetView expects of the registered views.
      DataContext = new SystemInfosViewModel();
    }
  }
}
