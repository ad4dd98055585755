using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Data of a calculator window's sidebar head: the calculator's view model and the current
    /// customer (and partner) whose case the window works on.
    /// </summary>
    internal sealed class SidebarViewModel : ViewModelBase
    {
        public SidebarViewModel(ViewModelBaseGUI viewModel)
        {
            ViewModel = viewModel;
        }

        public ViewModelBaseGUI ViewModel { get; private set; }

        private static Fall Fall
        {
            get { return XmlDataWPF.Instance.Eingaben.Fall; }
        }

        /// <summary>
        /// Name and birth date of the customer, as Erwachsener.NameInklGeb gives them.
        /// </summary>
        public string Kunde
        {
            get { return Fall != null && Fall.Kunde != null ? Fall.Kunde.NameInklGeb : ""; }
        }

        /// <summary>
        /// Name and birth date of the partner; empty for a single person.
        /// </summary>
        public string Partner
        {
            get { return Fall != null && Fall.Partner != null && FamilienstandConverter.is2Personen(Fall.Familienstand) ? Fall.Partner.NameInklGeb : ""; }
        }
    }
}
