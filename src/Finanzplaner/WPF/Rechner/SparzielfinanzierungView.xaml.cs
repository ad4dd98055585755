using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für SparzielfinanzierungView.xaml: the savings goal's inputs, the needed
    /// lump sum and monthly rate, the chart and the yearly rows. The view brings its own view
    /// model, as VVM.GetView expects of the registered views.
    /// </summary>
    internal sealed partial class SparzielfinanzierungView : UserControl
    {
        public SparzielfinanzierungView()
        {
            InitializeComponent();
            DataContext = new SparzielfinanzierungViewModel();
        }
    }
}
