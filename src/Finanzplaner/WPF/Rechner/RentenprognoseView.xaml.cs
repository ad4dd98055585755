using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für RentenprognoseView.xaml
	/// </summary>
	internal sealed partial class RentenprognoseView : UserControl
	{
		public RentenprognoseView()
		{
			// InitializeComponent loads the XAML layout; named controls are null before this call,
			// so later code follows it.
			InitializeComponent();
			// The view brings its own view model, as VVM.GetView expects of the registered views.
			DataContext = new RentenprognoseViewModel();
		}
	}
}
