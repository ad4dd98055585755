using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Contact data part of the customer screen: the contact details of client and partner of the
    /// loaded case.
    /// </summary>
    internal sealed class KontaktdatenViewModel : ViewModelBaseGUI
    {
        public KontaktdatenViewModel(ViewModelBaseGUI vm)
        {
            VM = vm;
        }

        /// <summary>
        /// The screen that hosts this part.
        /// </summary>
        public ViewModelBaseGUI VM { get; private set; }

        /// <summary>
        /// The loaded case, read on every access like the customer screen does.
        /// </summary>
        public Fall Fall
        {
            get { return XmlDataWPF.Instance.Eingaben.Fall; }
        }
    }
}
