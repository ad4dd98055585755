using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner;

/// <summary>
/// Interaktionslogik für NettorechnerView.xaml
/// </summary>
internal sealed partial class NettorechnerView : UserControl
{
    public NettorechnerView()
    {
        // Builds the tree from NettorechnerView.xaml; jahrSlider stays null until this runs.
        InitializeComponent();
        // The view brings its own view model, as VVM.GetView expects of the registered views.
        DataContext = new NettorechnerViewViewModel();
    }
}
