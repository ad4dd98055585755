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
        /// Only loads the XAML layout; no logic of its own.
        /// </summary>
        public DeckungsstockLVView()
        {
            this.InitializeComponent();
        }
    }
}
