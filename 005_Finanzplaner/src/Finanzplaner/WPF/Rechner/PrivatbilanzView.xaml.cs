using System.Windows.Controls;


namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für PrivatbilanzView.xaml
/// </summary>
internal sealed partial class PrivatbilanzView : UserControl
{
    /// <summary>
    /// InitializeComponent loads the XAML layout; without it the control would render empty, and
    /// this class adds no logic.
    /// </summary>
    public PrivatbilanzView()
        {
            InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new PrivatbilanzViewModel();
        }
}
