using System.Windows;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für subGehaltsrechner.xaml
    /// </summary>
    internal sealed partial class subGehaltsrechner : UserControl
    {
        /// <summary>
        /// InitializeComponent loads the layout from subGehaltsrechner.xaml and creates its named
        /// elements; anything using them must run after it.
        /// </summary>
        public subGehaltsrechner() => InitializeComponent();
    }
}
