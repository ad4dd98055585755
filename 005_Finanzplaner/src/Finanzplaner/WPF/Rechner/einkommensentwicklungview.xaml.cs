using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Common;
using Finanzplaner.Allgemein;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für EinkommensentwicklungView.xaml
    /// </summary>
    internal sealed partial class EinkommensentwicklungView : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; no logic of its own.
        /// </summary>
        public EinkommensentwicklungView()
        {
            this.InitializeComponent();
        }
    }
}
