using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für ImmobilienGridView.xaml: the list of the case's properties; the view brings its own window model.
    /// </summary>
    internal sealed partial class ImmobilienGridView : UserControl
    {
        public ImmobilienGridView()
        {
            InitializeComponent();
            DataContext = new ImmobilienGrid_SubWindow_ViewModel();
        }
    }
}
