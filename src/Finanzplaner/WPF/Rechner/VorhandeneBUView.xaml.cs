using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für VorhandeneBUView.xaml: the existing occupational disability insurances; no caller opens it yet.
    /// </summary>
    internal sealed partial class VorhandeneBUView : UserControl
    {
        public VorhandeneBUView()
        {
            InitializeComponent();
        }
    }
}
