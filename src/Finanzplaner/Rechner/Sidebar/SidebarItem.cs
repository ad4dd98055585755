/*
 * Holds the state of one sidebar section for data binding: whether it is shown, whether it is
 * selected, and its list of findings, from which two flags are derived. Every setter raises change
 * notifications so that a bound view updates.
 */
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Sidebar
{
    /// <summary>
    /// One section of the input sidebar (Stammdaten, Kinder, Einkommen …): whether the calculator
    /// shows it, whether it is the selected one, and the errors and warnings Sidebar.CheckFall
    /// found in the case's data for it.
    /// </summary>
    public sealed class SidebarItem : ViewModelBase
    {
        private bool anzeigen;
        private bool isSelected;
        private List<SidebarItemFehler> fehlerListe = new List<SidebarItemFehler>();

        /// <summary>
        /// The field is set directly, so construction raises no PropertyChanged.
        /// </summary>
        public SidebarItem(string name, bool anzeigen)
        {
            Name = name;
            this.anzeigen = anzeigen;
        }

        public string Name { get; private set; }

        public bool Anzeigen
        {
            get { return anzeigen; }
            set
            {
                if (anzeigen == value)
                    return;
                anzeigen = value;
                OnPropertyChanged(nameof(Anzeigen));
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value)
                    return;
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public List<SidebarItemFehler> FehlerListe
        {
            get { return fehlerListe; }
            set
            {
                // A null list becomes an empty one, so HatFehler and HatWarnungen never call Any
                // on null. This setter has no equality check and always notifies, but changing the
                // list in place with Add or Remove notifies nothing.
                fehlerListe = value ?? new List<SidebarItemFehler>();
                OnPropertyChanged(nameof(FehlerListe));
                // HatFehler and HatWarnungen are computed from the list and have no setters, so
                // their notifications have to be raised here.
                OnPropertyChanged(nameof(HatFehler));
                OnPropertyChanged(nameof(HatWarnungen));
            }
        }

        public bool HatFehler
        {
            get { return fehlerListe.Any(f => f.Typ == eSidebarEintrag.Fehler); }
        }

        public bool HatWarnungen
        {
            get { return fehlerListe.Any(f => f.Typ == eSidebarEintrag.Warnung); }
        }
    }
}
