using System.Windows.Controls;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaktionslogik für childPraemie.xaml: the list of premiums or variable interest rates
    /// (von, bis, Wert, Schrittweite), bound to PraemieViewModel.
    /// </summary>
    internal sealed partial class childPraemie : UserControl
    {
        public childPraemie()
        {
            InitializeComponent();
        }
    }
}
