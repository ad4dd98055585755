using Finanzplaner.Rechner;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    ///     Interaction logic for VersicherungAnlegen.xaml
    /// </summary>
    public sealed partial class VersicherungAnlegen : UserControl
    {
        public VersicherungAnlegen()
        {
            // Must run first so the named XAML elements exist.
            InitializeComponent();
        }

        /// <summary>
        /// The entry is taken from the DataContext of the element actually clicked, so
        /// double-clicks on parts without a VersicherungArtEintrag context change nothing.
        /// </summary>
        private void fpLabel_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //Hole Eintrag aus der Liste und schiebe ihn in das Model
            if (((FrameworkElement)e.OriginalSource).DataContext is VersicherungArtEintrag vertragsart)
            {
                (DataContext as VersicherungenAnlegenModel).SelectedVertragsart = vertragsart;
                (DataContext as VersicherungenAnlegenModel).UpdateView();
            }
        }

        /// <summary>
        /// Only Return is handled; every other key passes through untouched.
        /// </summary>
        private void fpListView_KeyDown(object sender, KeyEventArgs e)
        {
            //Hole Eintrag aus der Liste und schiebe ihn in das Model
            if (e.Key == Key.Return)
            {
                // Unlike the double-click handler, a non-matching DataContext is not filtered out
                // here; it becomes null and is still assigned and followed by UpdateView.
                var vertragsart = ((FrameworkElement)e.OriginalSource).DataContext as VersicherungArtEintrag;
                (DataContext as VersicherungenAnlegenModel).SelectedVertragsart = vertragsart;
                (DataContext as VersicherungenAnlegenModel).UpdateView();
            }
        }
    }
}
