/*
 * Builds the PDF report for three table calculators that share one layout. Each public Render
 * overload creates its calculator from the stored Daten, runs Berechnen, and passes on the
 * results, the inputs, its own input rows and the option names of its print object. The private
 * Render then reads those options to choose the blocks, always in the same order: headline and
 * inputs always, then the year table with its example, the chart and the notice. It ends with
 * Abschliessen. The option names differ per print object type, so each overload passes its own
 * constants.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.TabellenRechner;

namespace Reports
{
    /// <summary>
    /// The report of the table calculators "Sparplan + Anlage", "Erforderliche Sparrate" and
    /// "Inflationsverlust": the inputs, the figure per year of the five variants (or only the
    /// years around the selected row) with the example of the selected cell, the chart and the
    /// notice.
    /// </summary>
    internal sealed class TabellenrechnerReport : RechnerTabellenReport
    {
        /// <summary>
        /// Kept so that each Render call builds its calculator from the inputs held in Daten at the
        /// time of the call.
        /// </summary>
        private readonly Daten daten;

        internal TabellenrechnerReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Tabellenrechner")
        {
            this.daten = daten;
        }

        internal DWrapper Render(sparplananlage_print_object po)
        {
            // A new calculator is created per call, and Berechnen fills Ergebnisse, so it has to
            // run before the results are passed on.
            var rechner = new SparplanAnlage { Eingaben = daten.SparplanAnlageEingaben };
            rechner.Berechnen();
            TabellenRechnerEingaben e = rechner.Eingaben;
            // Input rows are label/value pairs: the savings rate carries its payment mode in
            // brackets, and the dynamics reads as the percentage followed by "alle", the
            // DynamikIntervall and "Jahre".
            return Render(po, "Sparplan + Anlage", "Guthaben nach Jahren", rechner.Ergebnisse, e, new[]
            {
                new[] { "Anfangskapital", e.Anfangkapital.toEuroString() },
                new[] { "Sparrate", e.Sparrate.toEuroString() + " (" + ZahlungsweiseConverter.Convert(e.Zahlungsweise) + ")" },
                new[] { "Dynamik", e.Dynamik.toProzentString() + " alle " + e.DynamikIntervall + " Jahre" },
            }, sparplananlage_print_object._print_tabelle_str, sparplananlage_print_object._print_nur_auswahl_str,
                sparplananlage_print_object._print_diagramm_str, sparplananlage_print_object._print_wichtiger_hinweis_str);
        }

        internal DWrapper Render(erforderliche_sparrate_print_object po)
        {
            var rechner = new ErforderlicheSparrate { Eingaben = daten.ErforderlicheSparrate };
            rechner.Berechnen();
            TabellenRechnerEingaben e = rechner.Eingaben;
            // Unlike the savings plan, this calculator lists the savings goal and the payment mode
            // as separate rows.
            return Render(po, "Erforderliche Sparrate", "Erforderliche Sparrate nach Jahren", rechner.Ergebnisse, e, new[]
            {
                new[] { "Sparziel", e.Sparziel.toEuroString() },
                new[] { "Zahlweise", ZahlungsweiseConverter.Convert(e.Zahlungsweise) },
                new[] { "Dynamik", e.Dynamik.toProzentString() + " alle " + e.DynamikIntervall + " Jahre" },
            }, erforderliche_sparrate_print_object._print_tabelle_str, erforderliche_sparrate_print_object._print_nur_auswahl_str,
                erforderliche_sparrate_print_object._print_diagramm_str, erforderliche_sparrate_print_object._print_wichtiger_hinweis_str);
        }

        internal DWrapper Render(inflationsverlust_print_object po)
        {
            var rechner = new InflationsVerlust { Eingaben = daten.Inflationsverlust };
            rechner.Berechnen();
            TabellenRechnerEingaben e = rechner.Eingaben;
            // There is a single input row, the present amount, which is read from Anfangkapital.
            return Render(po, "Inflationsverlust", "Kaufkraft nach Jahren", rechner.Ergebnisse, e, new[]
            {
                new[] { "Heutiger Betrag", e.Anfangkapital.toEuroString() },
            }, inflationsverlust_print_object._print_tabelle_str, inflationsverlust_print_object._print_nur_auswahl_str,
                inflationsverlust_print_object._print_diagramm_str, inflationsverlust_print_object._print_wichtiger_hinweis_str);
        }

        private DWrapper Render(print_object po, string titel, string tabellentitel, TabellenRechnerErgebnisse ergebnisse, TabellenRechnerEingaben eingaben,
            IEnumerable<string[]> angaben, string tabelle, string nurAuswahl, string diagramm, string hinweis)
        {
            // Read once because it both switches the table on and narrows its rows to the selected
            // range.
            bool nurBereich = po.is_option_set(nurAuswahl);
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline(titel, currentY, draw));
            Werte("Angaben", angaben);

            // The table is printed when either the full-table option or the range option is set,
            // so choosing only the range still yields a table; with no selected row that table
            // holds every year.
            if (po.is_option_set(tabelle) || nurBereich)
            {
                // Both arrays list the five variants in the same order, so column i of the header,
                // of the Rendite row and of every year row describe the same variant.
                TabellenRechnerErgebnisseDetails[] details = { ergebnisse.Details1, ergebnisse.Details2, ergebnisse.Details3, ergebnisse.Details4, ergebnisse.Details5 };
                TabellenRechnerEingabenDetails[] renditen = { eingaben.Details1, eingaben.Details2, eingaben.Details3, eingaben.Details4, eingaben.Details5 };
                var kopf = new[] { "Jahr" }.Concat(details.Select(d => d.Bezeichnung)).ToArray();
                // The Rendite row is added before the year loop, so it stays in the table even
                // when the years are narrowed.
                var zeilen = new List<string[]> { new[] { "Rendite" }.Concat(renditen.Select(d => d.Rendite.toProzentString())).ToArray() };
                // Only the three years on each side of the selected row where the print object asks for it
                // and a row is selected.
                int auswahl = eingaben.AuswahlZeile;
                foreach (TabellenRechnerErgebnisseJahr jahr in ergebnisse.Jahre)
                {
                    // Example: AuswahlZeile 4 keeps Jahr 2 to 8, because Jahr - 1 - 4 must lie
                    // between -3 and 3; a negative AuswahlZeile keeps every year.
                    if (nurBereich && auswahl >= 0 && System.Math.Abs(jahr.Jahr - 1 - auswahl) > 3)
                        continue;
                    zeilen.Add(new[] { jahr.Jahr.ToString(), jahr.Ergebnis1.toEuroStringOhneCents(), jahr.Ergebnis2.toEuroStringOhneCents(),
                        jahr.Ergebnis3.toEuroStringOhneCents(), jahr.Ergebnis4.toEuroStringOhneCents(), jahr.Ergebnis5.toEuroStringOhneCents() });
                }
                // Six widths to match the six cells built for every row.
                Jahrestabelle(tabellentitel, new List<double> { 1.5, 3.0, 3.0, 3.0, 3.0, 3.0 }, kopf, zeilen, null);
                // The example heading comes from BeschriftungBeispiel, and the three description
                // texts are joined with single spaces into one paragraph.
                Text("Beispiel: " + ergebnisse.BeschriftungBeispiel, ergebnisse.Beschreibung + " " + ergebnisse.BechreibungKosten + " " + ergebnisse.BeschreibungSteuern);
            }

            if (po.is_option_set(diagramm))
            {
                // The chart always uses every year in ergebnisse.Jahre, even when the table above
                // was narrowed to the selected range.
                List<TabellenRechnerErgebnisseJahr> jahre = ergebnisse.Jahre;
                Diagramm("Diagramm", jahre.Select(j => j.Jahr.ToString()), new[]
                {
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details1.Bezeichnung, jahre.Select(j => j.Ergebnis1)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details2.Bezeichnung, jahre.Select(j => j.Ergebnis2)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details3.Bezeichnung, jahre.Select(j => j.Ergebnis3)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details4.Bezeichnung, jahre.Select(j => j.Ergebnis4)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details5.Bezeichnung, jahre.Select(j => j.Ergebnis5)),
                });
            }

            if (po.is_option_set(hinweis))
                Text("Wichtiger Hinweis", ergebnisse.WichtigerHinweis);

            // All blocks have been added by this point, so Abschliessen is the last call and
            // receives the print object and the title.
            return Abschliessen(po, titel);
        }
    }
}
