using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Finanzrechner
{
	/// <summary>
	/// Interaktionslogik für FinanzrechnerKostenChild.xaml: the cost inputs of the Multitool,
	/// opened in a child window bound to the Multitool view model.
	/// </summary>
	internal sealed partial class FinanzrechnerKostenChild : UserControl
	{
		public FinanzrechnerKostenChild()
		{
			InitializeComponent();
		}
	}
}
