/*
 * Code-behind for a user control that only loads its XAML and sets no DataContext, so it inherits
 * its parent's.
 */
using System.Windows;
using System.Windows.Controls;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
	internal sealed partial class ErbschaftssteuerrechnerBerechungSteuerpflichtig : UserControl
    {
		public ErbschaftssteuerrechnerBerechungSteuerpflichtig()
		{
			this.InitializeComponent();
		}
	}
}
