using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für RegelaltersrentenView.xaml: the statutory retirement age by year of birth; the view shows the table of Regelaltersgrenze.
    /// </summary>
    internal sealed partial class RegelaltersrentenView : UserControl
    {
        public RegelaltersrentenView()
        {
            InitializeComponent();
            DataContext = new Finanzplaner.Rechner.Regelaltersgrenze();
        }
    }
}
