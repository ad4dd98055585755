/*
 * Builds the Förderanalyse printout from a FoerderAnalyseRechner that the constructor points at
 * the single-calculator person and computes once, so Render only reads its Ergebnisse. Render
 * draws the headline and then, for each checked option, the personal data, a parameter table
 * listing all five ways, and the contribution and pension tables listing only the active ways.
 * Abschliessen then adds the cover, contents and page frame. The Wege array, the wegEingaben array
 * and the index passed to FoerderAnalyseRechner.Detail share one order, so position i means the
 * same way everywhere.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner;

namespace Reports
{
    /// <summary>
    /// Ausdruck der Förderanalyse: die Personendaten, die Berechnungsparameter, der monatliche
    /// Beitragsvergleich (Brutto- und Nettobeitrag je Durchführungsweg im Durchschnitt und in der
    /// Summe bis zum Rentenbeginn) und die monatliche Rentenauszahlung, je nach den gewählten
    /// Abschnitten; gerechnet wie in der Ansicht für die Person der Einzelrechner-Zuordnung.
    /// </summary>
    internal sealed class FoerderanalyseReport : RechnerTabellenReport
    {
        /// <summary>
        /// Row labels in the fixed order that wegEingaben and the Detail index also follow;
        /// reordering one of them without the others mixes up the ways.
        /// </summary>
        private static readonly string[] Wege = { "Basis-Rente", "Direktversicherung", "Riester-Rente", "Leibrente", "Auszahlplan" };

        private readonly FoerderAnalyseRechner rechner;

        internal FoerderanalyseReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Förderanalyse")
        {
            rechner = new FoerderAnalyseRechner(daten.Fall);
            // The assignment is set before Berechnen so the computation uses that person; Render
            // later takes the headline person from the same property.
            rechner.Zuordnung = daten.Fall.Zuordnungen.EinzelrechnerZuordnung;
            rechner.Berechnen(false);
        }

        internal DWrapper Render(foerderanalyse_print_object po)
        {
            FoerderAnalyseRechnerEingaben eingaben = customerCase.FoerderRechnerEingaben;
            FoerderAnalyseRechnerErgebnisse e = rechner.Ergebnisse;
            FoerderAnaylseRechnereingabenDetails[] wegEingaben = { eingaben.BasisRente, eingaben.DV, eingaben.Riester, eingaben.LV, eingaben.Auszahlplan };
            // Any value other than Partner, including no assignment at all, prints as Kunde.
            Assignment zuordnung = rechner.Zuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde;

            string titel = PrintHelpers.getHeadlineFuer("Förderanalyse", zuordnung, customerCase);
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline(titel, currentY, draw));

            if (po.is_option_set(FoerderanalysePrintStrings.FoerderanalyseDatenerfassung._print_personendaten_analysedaten_str))
                Personendaten(FoerderanalysePrintStrings.FoerderanalyseDatenerfassung._print_personendaten_analysedaten_str);

            // The row for the extra net contribution carries two empty cells, so every row fills
            // the four columns of the header.
            List<string[]> parameter = new List<string[]> { new[] { "zusätzlicher Nettobeitrag monatlich", eingaben.ZusaetzlicherNettobeitrag.toEuroString(), "", "" } };
            for (int i = 0; i < Wege.Length; i++)
                parameter.Add(new[] { Wege[i], wegEingaben[i].Aktiv ? "ja" : "nein", wegEingaben[i].RenditeAnsparphase.toProzentString(), wegEingaben[i].RenditeVerrentungsphase.toProzentString() });
            // The widths 7.1 + 3.0 + 3.5 + 3.5 add up to 17.1, the same total as the two result
            // tables below.
            if (po.is_option_set(FoerderanalysePrintStrings.FoerderanalyseAnalyse._print_berechnungsparameter_str))
                Tabelle(FoerderanalysePrintStrings.FoerderanalyseAnalyse._print_berechnungsparameter_str, new[] { 7.1, 3.0, 3.5, 3.5 }, new[] { new[] { "", "berücksichtigt", "Rendite Ansparphase", "Rendite Rentenphase" } }.Concat(parameter).ToList(), true);

            List<string[]> beitraege = new List<string[]>();
            List<string[]> renten = new List<string[]>();
            for (int i = 0; i < Wege.Length; i++)
            {
                // Inactive ways get no row in either result table, so with all five inactive both
                // tables print only their header row.
                if (!wegEingaben[i].Aktiv)
                    continue;
                // The average (DS) columns and the sum columns come from two separate result sets,
                // each looked up with the same way index i.
                beitraege.Add(new[] { Wege[i], FoerderAnalyseRechner.Detail(e.JahreVergleichDS, i).Brutto.toEuroString(), FoerderAnalyseRechner.Detail(e.JahreVergleichDS, i).Netto.toEuroString(),
                    FoerderAnalyseRechner.Detail(e.JahreVergleichSumme, i).Brutto.toEuroString(), FoerderAnalyseRechner.Detail(e.JahreVergleichSumme, i).Netto.toEuroString() });
                renten.Add(new[] { Wege[i], FoerderAnalyseRechner.Detail(e.JahreRentenDS, i).Brutto.toEuroString(), FoerderAnalyseRechner.Detail(e.JahreRentenDS, i).Netto.toEuroString() });
            }
            if (po.is_option_set(FoerderanalysePrintStrings.FoerderanalyseAnalyse._print_beitragsvergleich_str))
                Tabelle(FoerderanalysePrintStrings.FoerderanalyseAnalyse._print_beitragsvergleich_str, new[] { 4.3, 3.2, 3.2, 3.2, 3.2 }, new[] { new[] { "", "Ø Brutto mtl.", "Ø Netto mtl.", "Σ Brutto", "Σ Netto" } }.Concat(beitraege).ToList(), true);
            if (po.is_option_set(FoerderanalysePrintStrings.FoerderanalyseAnalyse._print_rentenauszahlung_monatlich_str))
                Tabelle(FoerderanalysePrintStrings.FoerderanalyseAnalyse._print_rentenauszahlung_monatlich_str, new[] { 7.1, 5.0, 5.0 }, new[] { new[] { "", "Ø Bruttorente mtl.", "Ø Nettorente mtl." } }.Concat(renten).ToList(), true);

            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), zuordnung);
        }
    }
}
