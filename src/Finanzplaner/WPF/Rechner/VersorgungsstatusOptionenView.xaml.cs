/*
 * Code-behind that only loads the XAML; no DataContext is set, so WPF inherits the parent's.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für VersorgungsstatusOptionenView.xaml
/// </summary>
internal sealed partial class VersorgungsStatusOptionenView : UserControl
{
   public VersorgungsStatusOptionenView()
   {
      InitializeComponent();
   }
}
