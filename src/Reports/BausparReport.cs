/*
 * Prints the three home-savings contracts side by side. The constructor runs the calculation, and
 * Render then lays out two tables with one label column and one column per contract, followed by
 * three text blocks. The tables and texts appear only when the bauspar option is set. Abschliessen
 * always runs and adds the optional cover page and contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
    /// <summary>
    /// Bausparrechner: the three contracts side by side (inputs, allocation, loan and break-even
    /// rate), the conclusion, the important notice and the notes, computed as the calculator's view
    /// model computes them (BausparRechnerGesamt.Berechnen).
    /// </summary>
    internal sealed class BausparReport : RechnerTabellenReport
    {
        private readonly BausparRechnerGesamt rechner;

        internal BausparReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Bausparrechner")
        {
            this.rechner = daten.BausparRechner;
            // Berechnen must run before Render, which reads Berechnung1 to 3, Ergebnisse and
            // Notizen from this calculator.
            this.rechner.Berechnen();
        }

        internal DWrapper Render(bauspar_print_object printObject)
        {
            if (printObject.is_option_set(bauspar_print_object._print_bauspar_str))
            {
                // This fixed order of the three contracts sets the column order of both tables.
                BausparRechner[] vertraege = { rechner.Berechnung1, rechner.Berechnung2, rechner.Berechnung3 };
                // Builds one row from a label and a per-contract selector. For example,
                // zeile("Sparbeitrag", …) gives the label followed by the Sparbeitrag of each of
                // the three contracts: four cells, matching the four widths in breiten.
                Func<string, Func<BausparRechner, string>, string[]> zeile =
                    (text, wert) => new[] { text }.Concat(vertraege.Select(wert)).ToArray();
                // Both tables share these widths: one label column, then three equal contract
                // columns.
                var breiten = new List<double> { 5.7, 3.6, 3.6, 3.6 };
                // Each table opens with a row whose label is empty and whose cells are the
                // contracts' Beschriftung, so that row serves as the column heading.
                Tabelle("Eingaben", breiten, new List<string[]>
                {
                    zeile("", v => v.Eingaben.Beschriftung),
                    zeile("Bausparsumme", v => v.Eingaben.Bausparsumme.toEuroString()),
                    zeile("Sparbeitrag", v => v.Eingaben.Sparbeitrag.toEuroString()),
                    zeile("Erste Sparrate", v => v.Eingaben.ErsteSparrate.ToShortDateString()),
                    zeile("Guthabenzins", v => v.Eingaben.GuthabenZinssatz.toProzentString()),
                    zeile("Abschlussgebühr", v => v.Eingaben.AbschlussgebuehrInEuro.toEuroString()),
                    zeile("Kontoführungsgebühr", v => v.Eingaben.KontofuehrungeGebuehr.toEuroString()),
                    zeile("Mindestsparguthaben", v => v.Eingaben.MindestSparguthaben.toProzentString()),
                    zeile("Darlehenszins", v => v.Eingaben.DarlehensZinssatz.toProzentString()),
                    zeile("Darlehensgebühr", v => v.Eingaben.DarlehensGebuehr.toProzentString()),
                    zeile("Darlehensrate", v => v.Eingaben.DarlehensRate.toEuroString()),
                    zeile("zu versteuerndes Einkommen", v => v.Eingaben.zuVersteuerndesEinkommen.toEuroString()),
                }, true);
                Tabelle("Ergebnisse", breiten, new List<string[]>
                {
                    zeile("", v => v.Eingaben.Beschriftung),
                    zeile("Guthaben bei Zuteilung", v => v.Ergebnisse.GuthabenZuteilung.toEuroString()),
                    zeile("Darlehensanteil", v => v.Ergebnisse.Darlehensanteil.toEuroString()),
                    zeile("Datum der Zuteilung", v => v.Ergebnisse.DatumDerZuteilung.ToShortDateString()),
                    zeile("Anzahl Sparraten", v => v.Ergebnisse.AnzahlSparraten.ToString()),
                    zeile("Anzahl Darlehensraten", v => v.Ergebnisse.AnzahlDarlehensRaten.ToString()),
                    zeile("Break-even-Zins", v => v.Ergebnisse.BreakEvenZins.toProzentString()),
                }, true);
                // Fazit and WichtigerHinweis belong to the combined result, not to a single
                // contract, so they print once below the tables.
                Text("Fazit", rechner.Ergebnisse.Fazit);
                Text("Wichtiger Hinweis", rechner.Ergebnisse.WichtigerHinweis);
                Text("Notizen", rechner.Notizen);
            }
            // Cover and contents are asked for by the plain option names, independently of the
            // bauspar section, and the document is assigned to the customer.
            return Abschliessen(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Assignment.Kunde);
        }
    }
}
