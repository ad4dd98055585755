using System.Windows.Controls;
using System.Windows.Input;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Statutory health insurers with their additional contribution; typing filters the list,
    /// Enter takes the only match, a double click the selected one.
    /// </summary>
    internal sealed partial class KVÜbersicht : UserControl
    {
        public KVÜbersicht()
        {
            InitializeComponent();
        }

        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter && DataContext is KVZusatzbeitragViewModel model)
            {
                if (model.Zusatzbeitraege.Count == 1)
                {
                    model.SelectedKV = 0;
                }
                model.SetKV(true);
            }
        }
    }
}
