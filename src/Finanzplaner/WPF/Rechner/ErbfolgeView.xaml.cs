using System.Windows;
using System.Windows.Controls;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed partial class ErbfolgeView : UserControl
    {
		/// <summary>
		/// InitializeComponent loads the XAML; named elements exist only after it runs.
		/// </summary>
		public ErbfolgeView()
		{
			this.InitializeComponent();
			// The view brings its own view model, as VVM.GetView expects of the registered views.
			DataContext = new ErbfolgeViewModel();
		}
	}
}
