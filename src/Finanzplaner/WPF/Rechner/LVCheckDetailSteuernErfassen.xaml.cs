using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für LVCheckDetailSteuernErfassen.xaml: the tax inputs of the life insurance check; the check hands in its view model.
    /// </summary>
    internal sealed partial class LVCheckDetailSteuernErfassen : UserControl
    {
        public LVCheckDetailSteuernErfassen()
        {
            InitializeComponent();
        }
    }
}
