/*
 * Code-behind that only loads the view's XAML layout and sets no DataContext, so any DataContext
 * must be inherited or set by the caller.
 */
using System.Windows.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaktionslogik für ErwerbsminderungsRechnerView.xaml
    /// </summary>
    internal sealed partial class ErwerbsminderungsRechnerView : UserControl
    {
        public ErwerbsminderungsRechnerView()
        {
            // Named elements from the XAML stay null until this call has run.
            InitializeComponent();
        }
    }
}
