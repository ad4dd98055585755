using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childGehaltsoptimierungenView.xaml: the salary optimisations, opened as its own window by the salary calculator; the view brings its own view model.
    /// </summary>
    internal sealed partial class childGehaltsoptimierungenView : UserControl
    {
        public childGehaltsoptimierungenView()
        {
            InitializeComponent();
            DataContext = new childGehaltsoptimierungenViewModel();
        }
    }
}
