using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Common.Vermittlerverwaltung
{
  internal sealed partial class VermittlerVerwaltungView : UserControl
  {
    public VermittlerVerwaltungView()
    {
      InitializeComponent();
      // The view brings its own view model, as VVM.GetView expects of the registered views.
      DataContext = new VermittlerVerwaltungViewModel();
      // Broker data is saved on every unload, each time the view leaves the tree.
      this.Unloaded += VermittlerVerwaltungView_Unloaded;
    }

    private void VermittlerVerwaltungView_Unloaded(object sender, RoutedEventArgs e)
    {
      XmlDataWPF.Instance.vermittler_speichern();
    }
  }
}
