using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Pension settings part of the customer screen: the pension data (Rentenangaben) of client and
    /// partner of the loaded case.
    /// </summary>
    internal sealed class RentenvorgabenViewModel : ViewModelBaseGUI
    {
        public RentenvorgabenViewModel(ViewModelBaseGUI vm)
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
