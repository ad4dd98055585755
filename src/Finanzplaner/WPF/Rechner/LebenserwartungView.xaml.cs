using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LebenserwartungView.xaml: die Lebenserwartung nach den Sterbetafeln. The view brings its own view
    /// model, as VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class LebenserwartungView : UserControl
    {
        public LebenserwartungView()
        {
            InitializeComponent();
            DataContext = new LebenserwartungViewModel();
        }
    }
}
