/*
 * Code-behind of a WPF user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;


namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für RuhestandOptimierungenView.xaml
/// </summary>
internal sealed partial class RuhestandOptimierungenView : UserControl
{
    /// <summary>
    /// Unlike PrivatbilanzView, it sets no DataContext, so bindings use an inherited or assigned
    /// one.
    /// </summary>
    public RuhestandOptimierungenView() => InitializeComponent();
}
