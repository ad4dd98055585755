using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Sidebar
{
    /// <summary>
    /// The input sidebar of a calculator window: one SidebarItem per input section of the case.
    /// A calculator switches on the sections it reads (Anzeigen); CheckFall fills each section
    /// with the errors and warnings of the case's entries, as the entries' own checks report
    /// them (Kind.CheckKindEingaben, Einnahme.CheckEinnahmen, Immobilie.CheckImmobilieFehler,
    /// SonstigeVersicherung.CheckSonstigerversicherungFehler, VermoegensWert.CheckVermoegenswert,
    /// Ziel.CheckSparzielFehler).
    /// </summary>
    public sealed class Sidebar : ViewModelBase
    {
        private bool showWarnings;

        /// <param name="alleAnzeigen">shows every section from the start (the customer screen)</param>
        public Sidebar(bool alleAnzeigen)
        {
            Stammdaten = new SidebarItem("Stammdaten", alleAnzeigen);
            Kinder = new SidebarItem("Kinder", alleAnzeigen);
            Einkommen = new SidebarItem("Einkommen", alleAnzeigen);
            Ruhestandsvorgaben = new SidebarItem("Ruhestandsvorgaben", alleAnzeigen);
            Planungsvorgaben = new SidebarItem("Planungsvorgaben", alleAnzeigen);
            Immobilien = new SidebarItem("Immobilien", alleAnzeigen);
            Beteiligungen = new SidebarItem("Beteiligungen", alleAnzeigen);
            Darlehen = new SidebarItem("Darlehen", alleAnzeigen);
            Versicherungen = new SidebarItem("Versicherungen", alleAnzeigen);
            Vermoegenswerte = new SidebarItem("Vermögenswerte", alleAnzeigen);
            Ziele = new SidebarItem("Ziele", alleAnzeigen);
            Ausgaben = new SidebarItem("Ausgaben", alleAnzeigen);
            Beratungsdokumentation = new SidebarItem("Beratungsdokumentation", alleAnzeigen);
            ShowWarnings = true;
        }

        public SidebarItem Stammdaten { get; private set; }

        public SidebarItem Kinder { get; private set; }

        public SidebarItem Einkommen { get; private set; }

        public SidebarItem Ruhestandsvorgaben { get; private set; }

        public SidebarItem Planungsvorgaben { get; private set; }

        public SidebarItem Immobilien { get; private set; }

        public SidebarItem Beteiligungen { get; private set; }

        public SidebarItem Darlehen { get; private set; }

        public SidebarItem Versicherungen { get; private set; }

        public SidebarItem Vermoegenswerte { get; private set; }

        /// <summary>
        /// The case's goals; their savings goals are checked here.
        /// </summary>
        public SidebarItem Ziele { get; private set; }

        public SidebarItem Ausgaben { get; private set; }

        public SidebarItem Beratungsdokumentation { get; private set; }

        /// <summary>
        /// Whether the sections show their warnings besides their errors.
        /// </summary>
        public bool ShowWarnings
        {
            get { return showWarnings; }
            set
            {
                if (showWarnings == value)
                    return;
                showWarnings = value;
                OnPropertyChanged(nameof(ShowWarnings));
            }
        }

        public IEnumerable<SidebarItem> Items
        {
            get
            {
                return new[] { Stammdaten, Kinder, Einkommen, Ruhestandsvorgaben, Planungsvorgaben, Immobilien, Beteiligungen, Darlehen, Versicherungen, Vermoegenswerte, Ziele, Ausgaben, Beratungsdokumentation };
            }
        }

        /// <summary>
        /// Shows every section.
        /// </summary>
        public void ShowAll()
        {
            foreach (SidebarItem item in Items)
                item.Anzeigen = true;
        }

        /// <summary>
        /// Deselects every section, before the window selects the one it opens.
        /// </summary>
        public void ResetIsSelected()
        {
            foreach (SidebarItem item in Items)
                item.IsSelected = false;
        }

        /// <summary>
        /// Collects the errors and warnings of the case's entries into their sections. A section
        /// whose entries have no check of their own keeps an empty list.
        /// </summary>
        public void CheckFall(Fall fall)
        {
            if (fall == null)
                return;

            List<SidebarItemFehler> kinder = new List<SidebarItemFehler>();
            if (fall.Kinder != null)
                foreach (Kind kind in fall.Kinder.Liste)
                    kinder.AddRange(kind.CheckKindEingaben());
            Kinder.FehlerListe = kinder;

            List<SidebarItemFehler> einkommen = new List<SidebarItemFehler>();
            if (fall.Einnahmen != null)
                foreach (Einnahme einnahme in fall.Einnahmen.Liste)
                    einkommen.AddRange(einnahme.CheckEinnahmen());
            Einkommen.FehlerListe = einkommen;

            List<SidebarItemFehler> immobilien = new List<SidebarItemFehler>();
            if (fall.Immobilien != null)
                foreach (Immobilie immobilie in fall.Immobilien.Liste)
                    immobilien.AddRange(immobilie.CheckImmobilieFehler());
            Immobilien.FehlerListe = immobilien;

            List<SidebarItemFehler> versicherungen = new List<SidebarItemFehler>();
            if (fall.SonstigeVersicherungen != null)
                foreach (SonstigeVersicherung versicherung in fall.SonstigeVersicherungen.Liste)
                    versicherungen.AddRange(versicherung.CheckSonstigerversicherungFehler());
            Versicherungen.FehlerListe = versicherungen;

            List<SidebarItemFehler> vermoegen = new List<SidebarItemFehler>();
            if (fall.Vermoegenswerte != null)
                foreach (VermoegensWert wert in fall.Vermoegenswerte.Liste)
                    vermoegen.AddRange(wert.CheckVermoegenswert());
            Vermoegenswerte.FehlerListe = vermoegen;

            List<SidebarItemFehler> ziele = new List<SidebarItemFehler>();
            if (fall.Ziele != null)
                foreach (Ziel ziel in fall.Ziele.Liste)
                    ziele.AddRange(ziel.CheckSparzielFehler(fall));
            Ziele.FehlerListe = ziele;

            OnPropertyChanged(nameof(Items));
        }
    }
}
