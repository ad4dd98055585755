/*
 * Code-behind for the occupation picker: it forwards each edit of the search box to the view
 * model's search and, on Enter, asks the view model to apply the current choice.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Common.Controls
{
    /// <summary>
    /// Occupation picker: typing filters the list, Enter takes the only match.
    /// </summary>
    internal sealed partial class BerufsAuswahlView : UserControl
    {
        public BerufsAuswahlView()
        {
            InitializeComponent();
        }

        private void txtSuche_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (DataContext is BerufsAuswahlViewModel model)
            {
                model.SucheBeruf(txtSuche.Text);
            }
        }

        private void txtSuche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && DataContext is BerufsAuswahlViewModel model)
            {
                // With exactly one match, that match is selected first so Enter takes it.
                // Otherwise the existing selection is passed on unchanged.
                if (model.Liste.Count == 1) { model.SelectedBerufIndex = 0; }
                model.SetBeruf(true);
            }
        }
    }
}
