using System.Windows;
using System.Windows.Controls;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaction logic for deckungsstocklv.xaml
    /// </summary>
    internal sealed partial class DeckungsstockLVView : UserControl
    {
        /// <summary>
        /// Loads the XAML layout and its view model.
        /// </summary>
        public DeckungsstockLVView()
        {
            this.InitializeComponent();
            // The view brings its own view model, as VVM.GetView expects of the registered views.
            DataContext = new DeckungsstockLVVM();
        }
    }
}
