using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Basisrente.Childs
{
    /// <summary>
    /// Interaktionslogik für childMaxBeitrag.xaml: the maximum deductible contribution; the view brings its own view model.
    /// </summary>
    internal sealed partial class childMaxBeitrag : UserControl
    {
        public childMaxBeitrag()
        {
            InitializeComponent();
            DataContext = new childMaxBeitragViewModel();
        }
    }
}
