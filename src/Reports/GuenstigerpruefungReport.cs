/*
 * Prints the Günstigerprüfung of one year. The constructor computes a BasisRenteRechner for the
 * case and fixes the person from the single-calculator assignment. Render takes the current-year
 * check, picks that person's details through Details and turns them into tables through
 * Berechnung. Both helpers are static and depend only on their arguments, so another printout can
 * call them without an instance of this report. Berechnung lists its amounts through Zeilen, whose
 * arguments must alternate a string label and a double amount.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.BasisRente;

namespace Reports
{
    /// <summary>
    /// Ausdruck der Günstigerprüfung der Vorsorgeaufwendungen (Fenster "Günstigerprüfung für das
    /// Jahr …" des Basis-Renten-Rechners): für das dort gewählte Jahr und die Person der
    /// Einzelrechner-Zuordnung die abzugsfähigen Vorsorgeaufwendungen nach altem Recht, neuem Recht,
    /// JStG 2007 und Bürgerentlastungsgesetz, wie der Basis-Renten-Rechner sie rechnet.
    /// </summary>
    internal sealed class GuenstigerpruefungReport : RechnerTabellenReport
    {
        private readonly BasisRenteRechner rechner;
        /// <summary>
        /// Only Partner or Kunde; it is set once in the constructor and used for the details, the
        /// headline and Abschliessen.
        /// </summary>
        private readonly Assignment zuordnung;

        internal GuenstigerpruefungReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Günstigerprüfung")
        {
            rechner = new BasisRenteRechner(daten.Fall);
            // Computed before Render reads Ergebnisse.GPAktuellesJahr.
            rechner.Berechnen();
            zuordnung = customerCase.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde;
        }

        internal DWrapper Render(günstigerprüfung_print_object po)
        {
            // The year printed is the one the result set carries, so the headline year follows the
            // calculator and not a print option.
            GuenstigerpruefungErgebnisse gp = rechner.Ergebnisse.GPAktuellesJahr;
            GuenstigerpruefungErgebnisDetails details = Details(gp, zuordnung);
            string titel = PrintHelpers.getHeadlineFuer("Günstigerprüfung für das Jahr " + gp.Jahr, zuordnung, customerCase);

            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline(titel, currentY, draw));
            // Every table gets the same two widths: 12.0 for the label and 5.1 for the amount.
            foreach (KeyValuePair<string, List<string[]>> t in Berechnung(details))
                Tabelle(t.Key, new[] { 12.0, 5.1 }, t.Value);

            // The table of contents is passed as false, so this printout never has one, whatever
            // the options say.
            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), false, zuordnung);
        }

        /// <summary>
        /// Die Günstigerprüfung der Person: bei zwei Personen ihre eigene, sonst die des Haushalts
        /// (die Jahresberechnung rechnet die der Personen nur bei zwei Personen).
        /// </summary>
        internal static GuenstigerpruefungErgebnisDetails Details(GuenstigerpruefungErgebnisse gp, Assignment zuordnung)
        {
            // Any person count other than two takes the household details; for example,
            // AnzahlPersonen 1 returns gp.GPDetails even when Partner is asked for.
            if (gp.AnzahlPersonen != 2)
                return gp.GPDetails;
            return (zuordnung == Assignment.Partner ? gp.Partner : gp.Kunde).GPDetails;
        }

        /// <summary>
        /// Die Rechenschritte je Rechtsstand als Tabellen (Überschrift, Zeilen aus Beschriftung und
        /// Betrag); JStG 2007 und BEG nur, wo die Günstigerprüfung sie zeigt. Der Basis-Renten-Ausdruck
        /// druckt sie ebenso.
        /// </summary>
        internal static List<KeyValuePair<string, List<string[]>>> Berechnung(GuenstigerpruefungErgebnisDetails d)
        {
            // A list keeps the insertion order, so the caller's foreach prints old law, new law,
            // and then JStG 2007 and BEG where they are shown.
            var tabellen = new List<KeyValuePair<string, List<string[]>>>();
            // The old-law and new-law tables are always added; only the two later tables depend on
            // visibility flags.
            GuenstigerpruefungErgebnis_altes_Recht a = d.Ergebnis_AltesRecht;
            tabellen.Add(Zeilen("Altes Recht (bis 2004)",
                "Altersvorsorgeaufwendungen", a.Altersvorsorgeaufwendungen,
                "Sonstige Vorsorgeaufwendungen", a.SonstigeVorsorgeaufwendungen,
                "Summe begünstigte Vorsorgeaufwendungen", a.Summe_beguenstigte_Vorsorgeaufwendungen,
                "Vorwegabzug maximal", a.Vorwegabzug_maximal,
                "abzüglich 16 % des Arbeitslohns", a.Abzueglich_16_Prozent_Arbeitslohn,
                "Vorwegabzug nach Kürzung", a.Vorwegabzug_nach_Kuerzung,
                "verbleibende Vorsorgeaufwendungen", a.verbleibenden_Vorsorgeaufwendungen,
                "Grundhöchstbetrag", a.Grundhoechstbetrag,
                "übersteigender Betrag", a.uebersteigender_Betrag,
                "hälftiger Grundhöchstbetrag", a.haelftiger_Grundhoechstbetrag,
                "abzugsfähiger Höchstbetrag (altes Recht)", a.abzugsfaehiger_Hoechstbetrag));
            GuenstigerpruefungErgebnis_neues_Recht n = d.Ergebnis_NeuesRecht;
            tabellen.Add(Zeilen("Neues Recht (AltEinkG)",
                "Altersvorsorgeaufwendungen", n.Altersvorsorgeaufwendungen,
                "abziehbare Altersvorsorgeaufwendungen", n.Abziehbare_Altersvorsorgeaufwendungen,
                "sonstige Vorsorgeaufwendungen", n.SonstigeVorsorgeaufwendungen,
                "abziehbare sonstige Vorsorgeaufwendungen", n.AbziehbareSonstigeVorsorgeaufwendungen,
                "abzugsfähiger Höchstbetrag (neues Recht)", n.abzugsfaehiger_Hoechstbetrag));
            // Only the value Visible adds the table; any other visibility leaves it out, so the
            // list holds two to four entries.
            if (d.ZeigeErgebnis_JStG2007 == eVisibility.Visible)
            {
                GuenstigerpruefungErgebnis_JStG2007 j = d.Ergebnis_JStG2007;
                tabellen.Add(Zeilen("Jahressteuergesetz 2007",
                    "Altersvorsorgeaufwendungen", j.Altersvorsorgeaufwendungen,
                    "Beitrag Basis-Rente", j.Beitrag_Basis_Rente,
                    "Vorwegabzug nach Kürzung", j.Vorwegabzug_nach_Kuerzung,
                    "Grundhöchstbetrag", j.Grundhoechstbetrag,
                    "hälftiger Grundhöchstbetrag", j.haelftiger_Grundhoechstbetrag,
                    "Erhöhungsbetrag", j.Erhoehungsbetrag,
                    "abzugsfähiger Höchstbetrag (JStG 2007)", j.abzugsfaehiger_Hoechstbetrag));
            }
            if (d.ZeigeErgebnis_BEG == eVisibility.Visible)
            {
                GuenstigerpruefungErgebnis_BEG b = d.Ergebnis_BEG;
                tabellen.Add(Zeilen("Bürgerentlastungsgesetz (ab 2010)",
                    "Altersvorsorgeaufwendungen", b.Altersvorsorgeaufwendungen,
                    "abziehbare Altersvorsorgeaufwendungen", b.Abziehbare_Altersvorsorgeaufwendungen,
                    "Basisabsicherung Kranken- und Pflegeversicherung", b.Summe_Basisabsicherung,
                    "sonstige Vorsorgeaufwendungen", b.SonstigeVorsorgeaufwendungen,
                    "abziehbare sonstige Vorsorgeaufwendungen", b.AbziehbareSonstigeVorsorgeaufwendungen,
                    "abzugsfähiger Höchstbetrag (BEG)", b.abzugsfaehiger_Hoechstbetrag));
            }
            return tabellen;
        }

        /// <summary>Beschriftungen und Beträge im Wechsel, je eine Zeile.</summary>
        private static KeyValuePair<string, List<string[]>> Zeilen(string titel, params object[] paare)
        {
            List<string[]> zeilen = new List<string[]>();
            // The bound i + 1 < Length drops a trailing label that has no amount; for example, 22
            // arguments give 11 rows, and 23 also give 11.
            for (int i = 0; i + 1 < paare.Length; i += 2)
                zeilen.Add(new[] { (string)paare[i], ((double)paare[i + 1]).toEuroString() });
            return new KeyValuePair<string, List<string[]>>(titel, zeilen);
        }
    }
}
