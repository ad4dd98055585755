using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Eingaben und Dokumentlisten der Vorsorgeverfügungen; DataContext ist das VollmachtenViewModel.
    /// </summary>
    internal sealed partial class Vollmachten : UserControl
    {
        public Vollmachten()
        {
            this.InitializeComponent();
            DataContext = new VollmachtenViewModel();
        }
    }
}
