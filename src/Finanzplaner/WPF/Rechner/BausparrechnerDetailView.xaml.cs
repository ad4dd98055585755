using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Ansparphase des Bauspar-Rechners: die Jahre des gewählten Szenarios (AnsparJahre des Bauspar-Rechners) mit der Summenzeile.
    /// </summary>
    internal sealed partial class BausparrechnerDetailView : UserControl
    {
        public BausparrechnerDetailView()
        {
            InitializeComponent();
        }
    }
}
