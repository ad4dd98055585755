/*
 * Gathers the computed display state of one other-insurance contract: lists of people, error
 * entries, labels, premium figures and many visibility flags. The constructor creates the three
 * lists. fromFinanzplanerKern rebuilds each list entry by entry through the entry type's own copy
 * method, then assigns every scalar field unchanged. Nothing is computed here, and a later call
 * fully replaces earlier content.
 */
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse
{
    [Serializable]
    public class SonstigeVersicherungErgebnis
    {
        /// <summary>
        /// Filled with new web-service entries, one for each core entry and in the same order;
        /// PersonenListeKomplett below is filled the same way from its own source list.
        /// </summary>
        public List<FallErgebnissePersonenListeEintrag> PersonenListe;
        public List<FallErgebnissePersonenListeEintrag> PersonenListeKomplett;
        public String VersichertePersonenObjekte;
        public Boolean KeinVersichertesRisikoErfasst;
        public Boolean KeineVersichertePersonErfasst;
        /// <summary>
        /// Error entries for this contract, converted one by one into SidebarItemFehler copies.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe;

        public String ZuordnungText;
        public String BeitragD;
        public String BeitragPlusZW;
        public String BeitragHeutePlusZW;
        public String EinzahlungVonBis;
        public String BeschriftungGesellschaft;
        public String BeschriftungVertragsnummer;
        public Boolean isSachversicherung;
        public String VersicherteObjekte;
        public Boolean isPrivathaftpflicht;
        public Boolean isKrankenversicherung;
        public Boolean isPersonenVersicherung;
        public Boolean isRechtsschutz;
        public String BeschriftungAllgemein;
        public String BeschriftungEinzahlung;

        public Finanzplaner.eVisibility ZeigeEingabenVersicherungssumme;
        public Finanzplaner.eVisibility ZeigeEingabenHaftpflicht;
        public Finanzplaner.eVisibility ZeigeEingabenKrankenversicherung;
        public Finanzplaner.eVisibility ZeigeEingabenGrundfaehigkeit;
        public Finanzplaner.eVisibility ZeigeEingabenTodesfallleistung;
        public Finanzplaner.eVisibility ZeigeEingabenUnfallversicherung;
        public Finanzplaner.eVisibility ZeigeEingabeRente;
        public Finanzplaner.eVisibility ZeigeEingabeEUBU;
        public Finanzplaner.eVisibility ZeigeEingabePflegestufen;
        public Finanzplaner.eVisibility ZeigeEingabenInvaliditaet;
        public Finanzplaner.eVisibility ZeigeVersicherteRisiken;
        public Finanzplaner.eVisibility ZeigeVersicherungsnehmer;
        public Finanzplaner.eVisibility ZeigeEingabenDD;
        public Finanzplaner.eVisibility ZeigeEingabenHausrat;
        public Finanzplaner.eVisibility ZeigeEingabenWohngebaeude;
        public Finanzplaner.eVisibility ZeigeLeistungen;
        public Finanzplaner.eVisibility ZeigeLeistungenAlternative;

        public Boolean ISBestandEingabeEnabled;
        public String Beschriftung;

        public String GesellschaftLogo;
        public String GesellschaftsLogoSmall;
        public String Leistungsbeschreibung;
        public String LeistungsbeschreibungAlternative;
        public String BeschriftungTTT;
        public Double JahresBeitrag;
        public Double JahresBeitragAlternative;
        public Double DifferenzJahresbeitrag;
        public Finanzplaner.eVisibility ZeigeRechtschutzEingaben;
        public Finanzplaner.eVisibility ZeigeAktuelleEingaben;
        public Finanzplaner.eVisibility ZeigeAlternativEingaben;
        public Finanzplaner.eVisibility ZeigeEingaben;

        /// <summary>
        /// Only the lists are created up front. Until fromFinanzplanerKern runs, strings stay null
        /// and flags and numbers keep their defaults, so an instance serialized before that call
        /// carries empty lists and null texts.
        /// </summary>
        public SonstigeVersicherungErgebnis()
        {
            this.PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
            this.PersonenListeKomplett = new List<FallErgebnissePersonenListeEintrag>();
            this.FehlerListe = new List<SidebarItemFehler>();
        }

        /// <summary>
        /// The three lists are rebuilt with the same steps: recreate the list if it is null, clear
        /// it, then append one converted entry for each source entry, keeping source order. A null
        /// list in f throws in its foreach after the earlier lists were already rebuilt, and no
        /// scalar field is updated in that case.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.SonstigeVersicherungErgebnis f)
        {
            if (this.PersonenListe == null)
            {
                this.PersonenListe = new List<FallErgebnissePersonenListeEintrag>();
            }
            // Clearing keeps a reused instance from collecting entries: with two source persons,
            // three calls still leave two.
            this.PersonenListe.Clear();
            foreach (Finanzplaner.Kundenverwaltung.FallErgebnissePersonenListeEintrag temp in f.PersonenListe)
            {
                FallErgebnissePersonenListeEintrag t = new FallErgebnissePersonenListeEintrag();
                t.fromFinanzplanerKern(temp);
                this.PersonenListe.Add(t);
            }
            if (this.PersonenListeKomplett == null)
            {
                this.PersonenListeKomplett = new List<FallErgebnissePersonenListeEintrag>();
            }
            this.PersonenListeKomplett.Clear();
            foreach (Finanzplaner.Kundenverwaltung.FallErgebnissePersonenListeEintrag temp in f.PersonenListeKomplett)
            {
                FallErgebnissePersonenListeEintrag t = new FallErgebnissePersonenListeEintrag();
                t.fromFinanzplanerKern(temp);
                this.PersonenListeKomplett.Add(t);
            }
            // From here on, scalar values are assigned directly. Strings are shared with f by
            // reference, which cannot change them later because strings are immutable.
            this.VersichertePersonenObjekte = f.VersichertePersonenObjekte;
            this.KeinVersichertesRisikoErfasst = f.KeinVersichertesRisikoErfasst;
            this.KeineVersichertePersonErfasst = f.KeineVersichertePersonErfasst;
            if (this.FehlerListe == null)
            {
                this.FehlerListe = new List<SidebarItemFehler>();
            }
            this.FehlerListe.Clear();
            foreach (Finanzplaner.Rechner.Sidebar.SidebarItemFehler temp in f.FehlerListe)
            {
                SidebarItemFehler t = new SidebarItemFehler();
                t.fromFinanzplanerKern(temp);
                this.FehlerListe.Add(t);
            }

            // The premium values BeitragD, BeitragPlusZW and BeitragHeutePlusZW arrive as strings,
            // not numbers, so this class does no formatting of its own.
            this.ZuordnungText = f.ZuordnungText;
            this.BeitragD = f.BeitragD;
            this.BeitragPlusZW = f.BeitragPlusZW;
            this.BeitragHeutePlusZW = f.BeitragHeutePlusZW;
            this.EinzahlungVonBis = f.EinzahlungVonBis;
            this.BeschriftungGesellschaft = f.BeschriftungGesellschaft;
            this.BeschriftungVertragsnummer = f.BeschriftungVertragsnummer;
            // The is-flags are copied independently of each other, and none of them is derived
            // from another field.
            this.isSachversicherung = f.isSachversicherung;
            this.VersicherteObjekte = f.VersicherteObjekte;
            this.isPrivathaftpflicht = f.isPrivathaftpflicht;
            this.isKrankenversicherung = f.isKrankenversicherung;
            this.isPersonenVersicherung = f.isPersonenVersicherung;
            this.isRechtsschutz = f.isRechtsschutz;
            this.BeschriftungAllgemein = f.BeschriftungAllgemein;
            this.BeschriftungEinzahlung = f.BeschriftungEinzahlung;

            // Visibility flags for the input sections are copied as they are; none is recomputed
            // from the is-flags above.
            this.ZeigeEingabenVersicherungssumme = f.ZeigeEingabenVersicherungssumme;
            this.ZeigeEingabenHaftpflicht = f.ZeigeEingabenHaftpflicht;
            this.ZeigeEingabenKrankenversicherung = f.ZeigeEingabenKrankenversicherung;
            this.ZeigeEingabenGrundfaehigkeit = f.ZeigeEingabenGrundfaehigkeit;
            this.ZeigeEingabenTodesfallleistung = f.ZeigeEingabenTodesfallleistung;
            this.ZeigeEingabenUnfallversicherung = f.ZeigeEingabenUnfallversicherung;
            this.ZeigeEingabeRente = f.ZeigeEingabeRente;
            this.ZeigeEingabeEUBU = f.ZeigeEingabeEUBU;
            this.ZeigeEingabePflegestufen = f.ZeigeEingabePflegestufen;
            this.ZeigeEingabenInvaliditaet = f.ZeigeEingabenInvaliditaet;
            this.ZeigeVersicherteRisiken = f.ZeigeVersicherteRisiken;
            this.ZeigeVersicherungsnehmer = f.ZeigeVersicherungsnehmer;
            this.ZeigeEingabenDD = f.ZeigeEingabenDD;
            this.ZeigeEingabenHausrat = f.ZeigeEingabenHausrat;
            this.ZeigeEingabenWohngebaeude = f.ZeigeEingabenWohngebaeude;
            this.ZeigeLeistungen = f.ZeigeLeistungen;
            this.ZeigeLeistungenAlternative = f.ZeigeLeistungenAlternative;

            this.ISBestandEingabeEnabled = f.ISBestandEingabeEnabled;
            this.Beschriftung = f.Beschriftung;

            this.GesellschaftLogo = f.GesellschaftLogo;
            this.GesellschaftsLogoSmall = f.GesellschaftsLogoSmall;
            this.Leistungsbeschreibung = f.Leistungsbeschreibung;
            this.LeistungsbeschreibungAlternative = f.LeistungsbeschreibungAlternative;
            this.BeschriftungTTT = f.BeschriftungTTT;
            // JahresBeitrag, JahresBeitragAlternative and DifferenzJahresbeitrag are all taken
            // from f. If the core reports 500 and 420, the difference field holds whatever value
            // the core stored, not a value recalculated here.
            this.JahresBeitrag = f.JahresBeitrag;
            this.JahresBeitragAlternative = f.JahresBeitragAlternative;
            this.DifferenzJahresbeitrag = f.DifferenzJahresbeitrag;
            this.ZeigeRechtschutzEingaben = f.ZeigeRechtschutzEingaben;
            this.ZeigeAktuelleEingaben = f.ZeigeAktuelleEingaben;
            this.ZeigeAlternativEingaben = f.ZeigeAlternativEingaben;
            this.ZeigeEingaben = f.ZeigeEingaben;
        }
    }
}
