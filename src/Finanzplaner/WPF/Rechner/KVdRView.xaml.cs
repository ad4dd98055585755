using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KVdRView.xaml: which incomes are liable to contributions in the pensioners' health insurance (KVdR/PVdR); the view shows the texts of KVdRHinweis through KVdRViewModel, which also prints them.
    /// </summary>
    internal sealed partial class KVdRView : UserControl
    {
        public KVdRView()
        {
            InitializeComponent();
            DataContext = new KVdRViewModel();
        }
    }
}
