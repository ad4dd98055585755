using System.Windows.Controls;
using System.Windows.Threading;

namespace Finanzplaner.WPF.Common.Tabellen.Vorsorgen.Child
{
    /// <summary>
    /// The further payments of a payment stream; its DataContext is a ZahlungsstromDetailViewModel.
    /// </summary>
    public sealed partial class ZahlungsstromDetailView : UserControl
    {
        public ZahlungsstromDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recalculates once the edited value has reached the payment.
        /// </summary>
        private void grid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (DataContext is ZahlungsstromDetailViewModel model)
            {
                Dispatcher.BeginInvoke(DispatcherPriority.Background, new System.Action(model.UpdateView));
            }
        }
    }
}
