using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LebenserwartungView.xaml: the life expectancy; its view model (LebenserwartungViewModel) and calculator do not exist yet, so the view binds the results by the names of the webservice mirror of the results (LebenserwartungErgebnisse).
    /// </summary>
    internal sealed partial class LebenserwartungView : UserControl
    {
        public LebenserwartungView()
        {
            InitializeComponent();
        }
    }
}
