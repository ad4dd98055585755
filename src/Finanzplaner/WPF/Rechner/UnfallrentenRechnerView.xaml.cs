using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für UnfallrentenRechnerView.xaml
/// </summary>
internal sealed partial class UnfallRentenRechnerView : UserControl
{
   /// <summary>
   /// The x:Class attribute in the XAML must match this class name exactly, casing included.
   /// </summary>
   public UnfallRentenRechnerView()
   {
      // Builds the XAML layout; named elements stay null until this call returns.
      InitializeComponent();
      // The view brings its own view model, as VVM.GetView expects of the registered views.
      DataContext = new UnfallRentenRechnerViewModel();
   }
}
