using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Common.Controls
{
    /// <summary>
    /// Postcode search dialog; Enter takes the only match, a double click the selected one.
    /// </summary>
    internal sealed partial class PLZAuswahlView : UserControl
    {
        public PLZAuswahlView()
        {
            InitializeComponent();
        }

        private void txtSuche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && DataContext is PLZAuswahlViewModel model)
            {
                model.SetPLZ(true);
            }
        }

        private void lstPLZ_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is PLZAuswahlViewModel model)
            {
                model.SetPLZ();
            }
        }
    }
}
