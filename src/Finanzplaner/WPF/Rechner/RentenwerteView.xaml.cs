using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für RentenwerteView.xaml
	/// </summary>
	internal sealed partial class RentenwerteView : UserControl
	{
		public RentenwerteView()
		{
			// InitializeComponent builds the layout from the XAML; code touching named elements
			// must come after this call.
			InitializeComponent();
			// The view brings its own view model, as VVM.GetView expects of the registered views.
			DataContext = new RentenwerteViewModel();
		}
	}
}
