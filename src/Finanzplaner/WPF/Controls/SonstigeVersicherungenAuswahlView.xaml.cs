/*
 * Code-behind of the insurer picker. It only forwards the search box events to the
 * SonstigeVersicherungenAuswahlViewModel in DataContext, and does nothing while DataContext is
 * null or another type.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Insurer picker: typing filters the list, Enter takes the only match of the search.
    /// </summary>
    internal sealed partial class SonstigeVersicherungenAuswahlView : UserControl
    {
        public SonstigeVersicherungenAuswahlView()
        {
            InitializeComponent();
        }

        private void txtSuche_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (DataContext is SonstigeVersicherungenAuswahlViewModel model)
            {
                model.SucheVersicherer(txtSuche.Text);
            }
        }

        private void txtSuche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && DataContext is SonstigeVersicherungenAuswahlViewModel model)
            {
                // Only Enter triggers the choice. By then TextChanged has already passed the
                // current text to SucheVersicherer.
                model.SetVersicherer(true);
            }
        }
    }
}
