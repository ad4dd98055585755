using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für BesoldungstabelleView.xaml: the pay table viewer, bound to
	/// BesoldungstabelleViewModel.
	/// </summary>
	internal sealed partial class BesoldungstabelleView : UserControl
	{
		public BesoldungstabelleView()
		{
			InitializeComponent();
			// The view brings its own view model, as VVM.GetView expects of the registered views.
			DataContext = new BesoldungstabelleViewModel();
		}
	}
}
