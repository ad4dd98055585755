/*
 * WPF user control that loads its XAML content and then sets a new view model as DataContext, so
 * each instance binds to its own state.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VersorgungswerkRenteView.xaml
    /// </summary>
    internal partial class VersorgungswerkRenteView : UserControl
    {
        public VersorgungswerkRenteView()
        {
            InitializeComponent();
            DataContext = new VersorgungswerkRenteViewModel();
        }
    }
}
