using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Common.Controls
{
    /// <summary>
    /// Bank search dialog: typing filters the bank list (from three characters on), Enter takes
    /// the only match, a double click the selected one.
    /// </summary>
    internal sealed partial class BankAuswahlView : UserControl
    {
        public BankAuswahlView()
        {
            InitializeComponent();
        }

        private void txtSuche_KeyUp(object sender, KeyEventArgs e)
        {
            if (!(DataContext is BankAuswahlViewModel model))
            {
                return;
            }
            if (e.Key == Key.Enter)
            {
                model.SetBank(true);
            }
            else
            {
                model.SucheBank(txtSuche.Text);
            }
        }

        private void lstBank_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (DataContext is BankAuswahlViewModel model)
            {
                model.SetBank();
            }
        }
    }
}
