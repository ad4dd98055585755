/*
 * Prints the basic pension calculator. The constructor runs the calculation on the case and picks
 * the person for the headings; Render then adds a title block and, in a fixed order, each section
 * whose print option is set. Most sections are tables built inline from the results. The two
 * yearly sections go through Jahre, which adds a sum row and a monthly average row. The
 * favourability check and the explanatory notes come from helper reports that return titled lists
 * of rows, and Abschliessen always ends the document with cover page and contents as chosen.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.BasisRente;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

namespace Reports
{
    /// <summary>
    /// Ausdruck des Basis-Renten-Rechners (Rürup): die Personendaten, die Steuervorteile der
    /// bestehenden Vorsorgeaufwendungen je Jahr mit der Günstigerprüfung des gewählten Jahres, der
    /// Höchstbeitrag, der Beitragsverlauf der neuen Basis-Rente mit Summe und Monatsdurchschnitt, die
    /// Ergebnisübersicht, der Vergleich mit einer privaten Leibrente, die Erläuterungen (Hinweis AEG)
    /// und der wichtige Hinweis, je nach den gewählten Abschnitten. Die Zahlen sind die des
    /// Basis-Renten-Rechners, wie seine Ansicht sie zeigt.
    /// </summary>
    internal sealed class BasisRenteReport : RechnerTabellenReport
    {
        private readonly BasisRenteRechner rechner;
        private readonly Assignment zuordnung;

        internal BasisRenteReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Basis-Rente")
        {
            rechner = new BasisRenteRechner(daten.Fall);
            rechner.Berechnen();
            // The calculator receives only the case; zuordnung serves the headings and the
            // favourability details, and only an explicit partner assignment selects the partner,
            // every other value falling back to the customer.
            zuordnung = customerCase.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde;
        }

        internal DWrapper Render(basisrenten_print_object po)
        {
            BasisRenteErgebnisse e = rechner.Ergebnisse;
            string titel = PrintHelpers.getHeadlineFuer("Basis-Rente", zuordnung, customerCase);
            // The lambda receives whether to draw and hands it to DrawHeadline at currentY, so the
            // same code can size the heading and draw it.
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline(titel, currentY, draw));

            if (po.is_option_set(BasisRentePrintStrings.BasisrenteDatenerfassung._print_personendaten_analysedaten_str))
                Personendaten(BasisRentePrintStrings.BasisrenteDatenerfassung._print_personendaten_analysedaten_str);

            // The option checked is the table option, while the printed title is the section's
            // root text.
            if (po.is_option_set(BasisRentePrintStrings.BasisRenteBV._print_bv_tabelle_bestehende_vorsorgen_str))
                Jahre(BasisRentePrintStrings.BasisRenteBV._print_bv_bestehende_vorsorgen_root_str,
                    new[] { "Jahr", "Vorsorgeaufw. altes Recht", "Vorsorgeaufw. neues Recht", "Steuervorteil bestehende", "Steuervorteil BEG", "Steuervorteil Soli" },
                    j => new[] { j.Jahr.ToString(), j.Vorsorgeaufwendungen_altesRecht.toEuroString(), j.Vorsorgeaufwendunegn_neuesRecht.toEuroString(),
                        j.SteuervorteilbestehendeVorsorgeaufwendungen.toEuroString(), j.SteuervorteilBEG.toEuroString(), j.SteuervorteilSoli.toEuroString() });

            if (po.is_option_set(BasisRentePrintStrings.BasisRenteBV._print_bv_guenstigerpruefung_str))
            {
                // Only the check of the current year is printed, and its year is written into each
                // table title.
                GuenstigerpruefungErgebnisse gp = e.GPAktuellesJahr;
                GuenstigerpruefungErgebnisDetails details = GuenstigerpruefungReport.Details(gp, zuordnung);
                // Each entry of Berechnung becomes its own two-column table, titled with the
                // option text, the year and the entry's key.
                foreach (KeyValuePair<string, List<string[]>> t in GuenstigerpruefungReport.Berechnung(details))
                    Tabelle(BasisRentePrintStrings.BasisRenteBV._print_bv_guenstigerpruefung_str + " " + gp.Jahr + ": " + t.Key, new[] { 12.0, 5.1 }, t.Value);
            }

            // The maximum-contribution table reads the first computed year, so it is skipped when
            // no year was computed, whatever the option says; Jahre[0] would throw on an empty
            // list.
            if (e.Jahre.Count > 0)
                if (po.is_option_set(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_max_beitrag_str))
                Tabelle(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_max_beitrag_str + " " + e.Jahre[0].Jahr, new[] { 12.0, 5.1 }, new List<string[]>
                {
                    new[] { "gekürzter Höchstbetrag der Altersvorsorgeaufwendungen", e.Jahre[0].AbzugsfaehigerHoechstbetrag.toEuroString() },
                    new[] { "maximaler Beitrag für eine neue Basis-Rente", e.Maximaler_Beitrag_fuer_neue_Basis_Rente.toEuroString() }
                });

            if (po.is_option_set(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_beitragsverlauf_str))
                Jahre(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_beitragsverlauf_str,
                    new[] { "Jahr", "Beitrag Basis-Rente", "Steuervorteil Basis-Rente", "Nettoaufwand Basis-Rente", "Steuervorteil gesamt", "Nettoaufwand nach Steuern" },
                    j => new[] { j.Jahr.ToString(), j.BeitragBasisRente.toEuroString(), j.SteuerVorteilBasisRente.toEuroString(), j.NettoAufwandBasisRente.toEuroString(),
                        j.SteuervorteilGesamt.toEuroString(), j.Nettoaufwand_nach_Steuern.toEuroString() });

            if (po.is_option_set(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_ergebnisuebersicht_str))
                Tabelle(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_ergebnisuebersicht_str, new[] { 12.0, 5.1 }, new List<string[]>
            {
                new[] { "Summe Beiträge Basis-Rente", e.Summe.BeitragBasisRente.toEuroString() },
                new[] { "Summe Steuervorteil Basis-Rente", e.Summe.SteuerVorteilBasisRente.toEuroString() },
                new[] { "Summe Nettoaufwand Basis-Rente", e.Summe.NettoAufwandBasisRente.toEuroString() },
                new[] { "Summe Steuervorteile gesamt", e.Summe.SteuervorteilGesamt.toEuroString() },
                new[] { "Ø Beitrag Basis-Rente monatlich", e.Durchschnitt.BeitragBasisRente.toEuroString() },
                new[] { "Ø Nettoaufwand Basis-Rente monatlich", e.Durchschnitt.NettoAufwandBasisRente.toEuroString() },
                new[] { "Förderquote", e.Foerderquote.toProzentString() }
            });

            // The heading row is put before the two value rows by Concat, so the column titles
            // come first.
            if (po.is_option_set(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_vergleich_str))
                Tabelle(BasisRentePrintStrings.BasisRenteNeueBR._print_nb_vergleich_str, new[] { 9.1, 4.0, 4.0 }, new[] { new[] { "", "Basis-Rente", "private Leibrente" } }.Concat(new List<string[]>
            {
                new[] { "mögliches Verrentungskapital", e.ErgebnisVergleichBasisRente.moeglichesVerrentungskapital.toEuroString(), e.ErgebnisVergleichLeibrente.moeglichesVerrentungskapital.toEuroString() },
                new[] { "steuerpflichtiger Anteil der Rente", e.ErgebnisVergleichBasisRente.Steueranteil.toProzentString(), e.ErgebnisVergleichLeibrente.Steueranteil.toProzentString() }
            }).ToList(), true);

            // Each titled section returned from the texts becomes a one-column table of full page
            // width.
            if (po.is_option_set(BasisRentePrintStrings.BasisRenteAnalyse._print_erlaeuterungen_str))
                foreach (KeyValuePair<string, List<string[]>> a in HinweisAEGReport.Abschnitte(e.Texte))
                    Tabelle(a.Key, new[] { PdfConstants.table_width }, a.Value);

            // The first notice text serves as the table title and the next three become its rows.
            if (po.is_option_set(BasisRentePrintStrings._print_wichtigerhinweis_str))
                Tabelle(e.Texte.Wichtig1, new[] { PdfConstants.table_width }, new List<string[]>
            {
                new[] { e.Texte.Wichtig2 }, new[] { e.Texte.Wichtig3 }, new[] { e.Texte.Wichtig4 }
            });

            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), zuordnung);
        }

        /// <summary>
        /// Eine Zeile je gerechnetem Jahr, darunter Summe und Monatsdurchschnitt, über so viele
        /// Seiten wie nötig.
        /// </summary>
        private void Jahre(string titel, string[] kopf, System.Func<BasisRenteErgebnisJahr, string[]> zeile)
        {
            // Each computed year gives one row from the caller's selector; with three years the
            // table holds five rows: the three years, Σ and Ø p. M.
            List<string[]> zeilen = new List<string[]>();
            foreach (BasisRenteErgebnisJahr j in rechner.Ergebnisse.Jahre)
                zeilen.Add(zeile(j));
            // The sum and average results pass through the same selector, so their cells line up
            // with the year rows; the selector must return a new array on each call, since the
            // first cell is overwritten here.
            string[] summe = zeile(rechner.Ergebnisse.Summe);
            summe[0] = "Σ";
            zeilen.Add(summe);
            string[] durchschnitt = zeile(rechner.Ergebnisse.Durchschnitt);
            durchschnitt[0] = "Ø p. M.";
            zeilen.Add(durchschnitt);
            // Widths 1.6 + 5 × 3.1 give 17.1 for six columns; sum and average are ordinary rows
            // here, so null goes where a separate sum row could be passed.
            Jahrestabelle(titel, new[] { 1.6, 3.1, 3.1, 3.1, 3.1, 3.1 }, kopf, zeilen, null);
        }
    }
}
