/*
 * Code-behind for a user control whose constructor only loads its XAML and assigns no DataContext
 * in code.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
///     Interaktionslogik für BevölkerungspyramideView.xaml
/// </summary>
internal sealed partial class BevölkerungspyramideView : UserControl
{
	public BevölkerungspyramideView()
	{
		InitializeComponent();
	}
}
