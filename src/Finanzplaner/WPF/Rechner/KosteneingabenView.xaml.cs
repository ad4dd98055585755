using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für KosteneingabenView.xaml: the cost inputs of the first yield calculation; the yield calculator hands in its view model.
    /// </summary>
    internal sealed partial class KosteneingabenView : UserControl
    {
        public KosteneingabenView()
        {
            InitializeComponent();
        }
    }
}
