/*
 * Holds one public flag per master-data section that a report may print. A caller sets all 34
 * flags at once through the constructor. Because they are plain mutable fields, single flags can
 * be flipped afterwards. The class stores the flags and does nothing else with them.
 */
namespace Finanzplaner.PDFGenerator
{
    /// <summary>
    /// Which parts of the master data a report prints. The positional constructor takes the
    /// sections in the order of StammdatenPrintStrings (Stammdaten node, its insurance and loan
    /// subtrees, the appendix, then the hidden entries), followed by the yearly gross income and
    /// the family status; callers may switch single sections afterwards by name.
    /// </summary>
    public sealed class stammdaten_bools
    {
        /// <summary>
        /// The fields run in the same order as the constructor parameters; keep both in step when
        /// adding a section.
        /// </summary>
        public bool print_persoenliche_daten;
        public bool print_kontaktdaten;
        public bool print_kinder;
        public bool print_einkommensdaten;
        public bool print_krankenversicherung;
        public bool print_ruhestandsvorgaben;
        public bool print_krankenversicherung_ruhestand;
        public bool print_versicherugsliste;
        public bool print_sachversicherung;
        public bool print_personenversicherung;
        public bool print_altersvorsorgen;
        public bool print_geldanlagen;
        public bool print_beteiligungen;
        public bool print_vors_gesamt;
        public bool print_darlehenliste;
        public bool print_darlehens_uebersicht;
        public bool print_tilgungsplan;
        public bool print_immobilien_uebersicht;
        public bool print_vermoegen;
        public bool print_einnahmen_ausgaben;
        public bool print_zusatzangaben;
        /// <summary>
        /// print_anhang is the appendix flag. The flags from print_erm_zve to print_huks_gesamt
        /// follow it as the hidden entries.
        /// </summary>
        public bool print_anhang;
        public bool print_erm_zve;
        public bool print_einkommensentwicklung;
        public bool print_gp;
        public bool print_ziele_wuensche;
        public bool print_privatbilanz;
        public bool print_notizen;
        public bool print_erm_netto;
        public bool print_huks;
        public bool print_huks_vergleich;
        public bool print_huks_gesamt;
        /// <summary>
        /// These two follow the hidden entries and come last in the parameter list.
        /// </summary>
        public bool print_bruttoeinkuenfte;
        public bool print_familienstand;

        /// <summary>
        /// All 34 parameters are bools, so the compiler cannot tell if two are swapped. A call that
        /// passes them by position must match this order exactly, and named arguments show which
        /// flag each value sets.
        /// </summary>
        public stammdaten_bools(bool persoenliche_daten, bool kontaktdaten, bool kinder, bool einkommensdaten,
            bool krankenversicherung, bool ruhestandsvorgaben, bool krankenversicherung_ruhestand,
            bool versicherugsliste, bool sachversicherung, bool personenversicherung, bool altersvorsorgen,
            bool geldanlagen, bool beteiligungen, bool vors_gesamt, bool darlehenliste, bool darlehens_uebersicht,
            bool tilgungsplan, bool immobilien_uebersicht, bool vermoegen, bool einnahmen_ausgaben,
            bool zusatzangaben, bool anhang, bool erm_zve, bool einkommensentwicklung, bool gp,
            bool ziele_wuensche, bool privatbilanz, bool notizen, bool erm_netto, bool huks,
            bool huks_vergleich, bool huks_gesamt, bool bruttoeinkuenfte, bool familienstand)
        {
            // Each value is stored exactly as given and no flag is derived from another, so
            // switching off one section here changes no other flag.
            print_persoenliche_daten = persoenliche_daten;
            print_kontaktdaten = kontaktdaten;
            print_kinder = kinder;
            print_einkommensdaten = einkommensdaten;
            print_krankenversicherung = krankenversicherung;
            print_ruhestandsvorgaben = ruhestandsvorgaben;
            print_krankenversicherung_ruhestand = krankenversicherung_ruhestand;
            print_versicherugsliste = versicherugsliste;
            print_sachversicherung = sachversicherung;
            print_personenversicherung = personenversicherung;
            print_altersvorsorgen = altersvorsorgen;
            print_geldanlagen = geldanlagen;
            print_beteiligungen = beteiligungen;
            print_vors_gesamt = vors_gesamt;
            print_darlehenliste = darlehenliste;
            print_darlehens_uebersicht = darlehens_uebersicht;
            print_tilgungsplan = tilgungsplan;
            print_immobilien_uebersicht = immobilien_uebersicht;
            print_vermoegen = vermoegen;
            print_einnahmen_ausgaben = einnahmen_ausgaben;
            print_zusatzangaben = zusatzangaben;
            print_anhang = anhang;
            print_erm_zve = erm_zve;
            print_einkommensentwicklung = einkommensentwicklung;
            print_gp = gp;
            print_ziele_wuensche = ziele_wuensche;
            print_privatbilanz = privatbilanz;
            print_notizen = notizen;
            print_erm_netto = erm_netto;
            print_huks = huks;
            print_huks_vergleich = huks_vergleich;
            print_huks_gesamt = huks_gesamt;
            print_bruttoeinkuenfte = bruttoeinkuenfte;
            print_familienstand = familienstand;
        }
    }
}
