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
    /// The report of the table calculator "Sparplan + Anlage": the start capital and the saving
    /// rate, the capital per year of the five variants (or only the years around the selected row)
    /// with the example of the selected cell, and the notice.
    /// </summary>
    internal sealed class SparplanAnlageReport
    {
        private readonly SparplanAnlage rechner = new SparplanAnlage();
        private readonly Einstellungen einstellungen;
        private readonly Fall fall;

        internal SparplanAnlageReport(Daten daten, Einstellungen einstellungen)
        {
            fall = daten.Fall;
            this.einstellungen = einstellungen;
            rechner.Eingaben = daten.SparplanAnlageEingaben;
            rechner.Berechnen();
        }

        internal DWrapper Render(sparplananlage_print_object po)
        {
            TabellenRechnerEingaben eingaben = rechner.Eingaben;
            TabellenRechnerErgebnisse ergebnisse = rechner.Ergebnisse;
            bool nurAuswahl = po.is_option_set(sparplananlage_print_object._print_nur_auswahl_str);
            var seite = new RechnerDruckSeite(einstellungen, "Sparplan + Anlage");

            seite.Werte("Angaben", new[]
            {
                new[] { "Anfangskapital", eingaben.Anfangkapital.toEuroString() },
                new[] { "Sparrate", eingaben.Sparrate.toEuroString() + " (" + ZahlungsweiseConverter.Convert(eingaben.Zahlungsweise) + ")" },
                new[] { "Dynamik", eingaben.Dynamik.toProzentString() + " alle " + eingaben.DynamikIntervall + " Jahre" },
            });

            if (po.is_option_set(sparplananlage_print_object._print_tabelle_str) || nurAuswahl)
            {
                TabellenRechnerErgebnisseDetails[] details = { ergebnisse.Details1, ergebnisse.Details2, ergebnisse.Details3, ergebnisse.Details4, ergebnisse.Details5 };
                TabellenRechnerEingabenDetails[] renditen = { eingaben.Details1, eingaben.Details2, eingaben.Details3, eingaben.Details4, eingaben.Details5 };
                var kopf = new[] { "Jahr" }.Concat(details.Select(d => d.Bezeichnung)).ToArray();
                var zeilen = new List<string[]> { new[] { "Rendite" }.Concat(renditen.Select(d => d.Rendite.toProzentString())).ToArray() };
                // Only the three years on each side of the selected row where the print object asks for it.
                int auswahl = eingaben.AuswahlZeile;
                foreach (TabellenRechnerErgebnisseJahr jahr in ergebnisse.Jahre)
                {
                    if (nurAuswahl && System.Math.Abs(jahr.Jahr - 1 - auswahl) > 3)
                        continue;
                    zeilen.Add(new[] { jahr.Jahr.ToString(), jahr.Ergebnis1.toEuroStringOhneCents(), jahr.Ergebnis2.toEuroStringOhneCents(),
                        jahr.Ergebnis3.toEuroStringOhneCents(), jahr.Ergebnis4.toEuroStringOhneCents(), jahr.Ergebnis5.toEuroStringOhneCents() });
                }
                seite.Tabelle("Guthaben nach Jahren", new List<double> { 1.5, 3.0, 3.0, 3.0, 3.0, 3.0 }, zeilen, kopf);
                seite.Text("Beispiel: " + ergebnisse.BeschriftungBeispiel, ergebnisse.Beschreibung + " " + ergebnisse.BechreibungKosten + " " + ergebnisse.BeschreibungSteuern);
            }

            if (po.is_option_set(sparplananlage_print_object._print_diagramm_str))
            {
                List<TabellenRechnerErgebnisseJahr> jahre = ergebnisse.Jahre;
                seite.Diagramm("Diagramm", jahre.Select(j => j.Jahr.ToString()), new[]
                {
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details1.Bezeichnung, jahre.Select(j => j.Ergebnis1)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details2.Bezeichnung, jahre.Select(j => j.Ergebnis2)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details3.Bezeichnung, jahre.Select(j => j.Ergebnis3)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details4.Bezeichnung, jahre.Select(j => j.Ergebnis4)),
                    new KeyValuePair<string, IEnumerable<double>>(ergebnisse.Details5.Bezeichnung, jahre.Select(j => j.Ergebnis5)),
                });
            }

            if (po.is_option_set(sparplananlage_print_object._print_wichtiger_hinweis_str))
                seite.Text("Wichtiger Hinweis", ergebnisse.WichtigerHinweis);

            return seite.Abschliessen(fall, po, "Sparplan + Anlage");
        }
    }
}
