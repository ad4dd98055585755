using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// View model of the overview which incomes are liable to contributions in the pensioners'
    /// health insurance (KVdR): the texts of KVdRHinweis and the print button, which prints the
    /// overview (kvdr_print_object, KvdrReportPage).
    /// </summary>
    internal sealed class KVdRViewModel : ViewModelBaseGUIRechentool
    {
        internal KVdRViewModel()
        {
            Name = "Beitragspflicht zur KVdR";
            Hinweise = new KVdRHinweis();
            Drucker = new DelegateCommand(DruckerAction);
        }

        /// <summary>
        /// The texts the view shows.
        /// </summary>
        public KVdRHinweis Hinweise { get; private set; }

        private void DruckerAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new PrintOptions_NEU(new kvdr_print_object()), this, "Beitragspflicht KVdR drucken");
        }
    }
}
