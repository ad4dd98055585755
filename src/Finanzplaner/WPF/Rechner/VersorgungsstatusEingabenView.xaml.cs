/*
 * Code-behind that only loads the control's XAML, so its DataContext must come from outside.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für VersorgungsstatusEingabenView.xaml
/// </summary>
internal sealed partial class VersorgungsstatusEingabenView : UserControl
{
   public VersorgungsstatusEingabenView()
   {
      InitializeComponent();
   }
}
