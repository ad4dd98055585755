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
		}
	}
}
