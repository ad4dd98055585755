using System.Windows.Controls;


namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für PrivatbilanzView.xaml
/// </summary>
internal sealed partial class PrivatbilanzView : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML layout; without it the control would render empty. The
    /// view brings its own view model, as VVM.GetView expects of the registered views.
    /// </summary>
    public PrivatbilanzView()
    {
        InitializeComponent();
        DataContext = new PrivatbilanzViewModel();
    }
}
