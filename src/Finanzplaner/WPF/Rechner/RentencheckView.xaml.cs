using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für RentencheckView.xaml
	/// </summary>
	internal sealed partial class RentencheckView : UserControl
	{
		public RentencheckView()
		{
			// InitializeComponent loads the XAML layout; named elements stay null until it runs,
			// so add code after it.
			InitializeComponent();
			// The view brings its own view model, as VVM.GetView expects of the registered views.
			DataContext = new RentencheckViewModel();
		}
	}
}
