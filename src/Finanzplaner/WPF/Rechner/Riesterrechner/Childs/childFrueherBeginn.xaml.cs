using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner.Riesterrechner.Childs
{
    /// <summary>
    /// Interaktionslogik für childFrüherBeginn.xaml: why an early start pays off; the view brings its own view model.
    /// </summary>
    internal sealed partial class childFrüherBeginn : UserControl
    {
        public childFrüherBeginn()
        {
            InitializeComponent();
            DataContext = new FrüherBeginnViewModel();
        }
    }
}
