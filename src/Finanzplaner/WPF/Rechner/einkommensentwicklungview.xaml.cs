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
        /// Loads the XAML layout and brings its view model (inputs, the tax years' results, the print
        /// command), which nothing else creates; the sub-window takes it from DataContext.
        /// </summary>
        public EinkommensentwicklungView()
        {
            this.InitializeComponent();
            this.DataContext = new EntwicklungDurchschnittseinkommenVM();
        }
    }
}
