using System.Windows;
using System.Windows.Controls;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
///     Interaktionslogik für BedarfLiquiditätView.xaml
/// </summary>
internal sealed partial class BedarfLiquiditaet : UserControl
{
	/// <summary>
	/// InitializeComponent loads the XAML layout; named elements stay null until it has run, so
	/// code added here must come after the call.
	/// </summary>
	public BedarfLiquiditaet()
	{
		InitializeComponent();
		// The view brings its own view model, as the other calculator views do; the sub-window takes it
		// from DataContext.
		DataContext = new BedarfLiquiditaetViewModel();
	}
}
