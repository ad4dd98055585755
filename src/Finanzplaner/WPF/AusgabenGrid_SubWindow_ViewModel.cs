/*
 * Hosts the expense grid in a sub window by taking the current case from XmlDataWPF and creating
 * one AusgabenViewModel, with itself as parent, registered in Aufraeumliste.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF
{
    internal sealed class AusgabenGrid_SubWindow_ViewModel : ViewModelBaseGUI
    {
        public AusgabenGrid_SubWindow_ViewModel()
        {
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            AusgabenViewModel = new AusgabenViewModel(this);

            Aufraeumliste.Add(AusgabenViewModel);
           }

        public Fall Fall { get; set; }
        public AusgabenViewModel AusgabenViewModel { get; set; }
    }
}
