using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed partial class DaxVorgabeView : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; the DAX chart view model is its DataContext.
        /// </summary>
        public DaxVorgabeView()
        {
            this.InitializeComponent();
        }
    }
}
