using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für CostAverageRechnerView.xaml
/// </summary>
internal sealed partial class CostAverageRechnerView : UserControl
{
	/// <summary>
	/// Named calculator controls are created by InitializeComponent, so any setup touching them
	/// belongs after this call.
	/// </summary>
	public CostAverageRechnerView()
	{
		InitializeComponent();
		// The view brings its own view model, as VVM.GetView expects of the registered views.
		DataContext = new CostAverageRechnerViewModel();
	}
}
