using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Interaktionslogik für RenditerechnerTabelle.xaml: the year table of one return calculation,
	/// opened in a child window whose DataContext is the RenditerechnerViewModel.
	/// </summary>
	internal sealed partial class RenditerechnerTabelle : UserControl
	{
		public RenditerechnerTabelle()
		{
			InitializeComponent();
		}
	}
}
