/*
 * Builds the care-cost printout by driving one Pflegegeldrechner. For each person to print, Render
 * points the calculator at that person, recomputes, and adds the residential and outpatient grade
 * tables and charts from that result. The statistics charts and the combined notice are added once
 * after the loop, from whatever result the calculator holds last. Grade turns five per-grade
 * details into one table whose value columns follow the order of its arguments. Abschliessen then
 * adds cover page, contents and the person marker, and returns the drawing.
 */
using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using PflegetagegeldStrings = Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken.PflegetagegeldPrintStrings;

namespace Reports
{
    /// <summary>
    /// Pflegetagegeldrechner: per care grade the cost of residential and of outpatient care against
    /// statutory and private benefits and the available income, the gap a month, the daily benefit
    /// that closes it and the gap over the expected length of care, with the charts and notices;
    /// for the person of the case's single-calculator assignment, or with the partner option for
    /// both persons of a couple. Computed as the view model computes it (Pflegegeldrechner with the
    /// person's assignment, Berechnen).
    /// </summary>
    internal sealed class PflegetagegeldReport : RechnerTabellenReport
    {
        /// <summary>
        /// One calculator serves every person. Render switches its Zuordnung and reruns Berechnen,
        /// so Ergebnis always belongs to the person computed last.
        /// </summary>
        private readonly Pflegegeldrechner rechner;

        internal PflegetagegeldReport(Daten daten, Einstellungen einstellungen) : base(daten, einstellungen, "Pflegetagegeldrechner")
        {
            // The calculator is only constructed here. Nothing is computed until Render sets a
            // person and calls Berechnen.
            this.rechner = new Pflegegeldrechner(daten.Fall);
        }

        internal DWrapper Render(pflegetagegeld_print_object po)
        {
            // Every assignment other than Partner, including values such as Beide or keine, prints
            // for the customer.
            Assignment zuordnung = customerCase.Zuordnungen.EinzelrechnerZuordnung == Assignment.Partner ? Assignment.Partner : Assignment.Kunde;
            List<Assignment> personen = new List<Assignment> { zuordnung };
            // The partner option takes effect only when the family status has two persons. For a
            // single person it is ignored, and the list keeps the one assignment chosen above.
            bool beide = po.is_option_set(PflegetagegeldStrings._print_partner_str) && customerCase.Familienstand.is2Personen();
            if (beide)
                personen = new List<Assignment> { Assignment.Kunde, Assignment.Partner };
            foreach (Assignment person in personen)
            {
                // Zuordnung must be set before Berechnen. Reading Ergebnis without the rerun would
                // show the previous person's figures under this person's headline.
                rechner.Zuordnung = person;
                rechner.Berechnen();
                PflegegeldrechnerErgebnis r = rechner.Ergebnis;
                if (po.is_option_set(PflegetagegeldStrings._print_stationaerePflege_str))
                {
                    // The headline combines the option text with the person, so with both persons
                    // each table names whose figures it shows.
                    Grade(PrintHelpers.getHeadlineFuer(PflegetagegeldStrings._print_stationaerePflege_str, person, customerCase),
                        r.PG1Stationaer, r.PG2Stationaer, r.PG3Stationaer, r.PG4Stationaer, r.PG5Stationaer);
                    Diagramm("Stationäre Pflege je Monat", r.DiagrammDatenStationaer);
                }
                if (po.is_option_set(PflegetagegeldStrings._print_ambulantePflege_str))
                {
                    Grade(PrintHelpers.getHeadlineFuer(PflegetagegeldStrings._print_ambulantePflege_str, person, customerCase),
                        r.PG1Ambulant, r.PG2Ambulant, r.PG3Ambulant, r.PG4Ambulant, r.PG5Ambulant);
                    Diagramm("Ambulante Pflege je Monat", r.DiagrammDatenAmbulant);
                }
            }
            // After the loop the calculator holds the last person's result, which is the partner's
            // when both are printed. Statistics and notices appear once and come from that result.
            PflegegeldrechnerErgebnis letztes = rechner.Ergebnis;
            if (po.is_option_set(PflegetagegeldStrings._print_statistiken_str))
            {
                Diagramm("Pflegebedürftige", letztes.ChartPflegebeduerftige);
                Diagramm("Pflegequoten", letztes.ChartPflegeQuoten);
                Diagramm("Demenzerkrankungen", letztes.ChartDemezerkrankungen);
                Diagramm("Verweildauer", letztes.ChartVerweildauer);
            }
            // Three notice texts are joined by blank lines into one text block under the option's
            // title.
            if (po.is_option_set(PflegetagegeldStrings._print_wichtiger_hinweis_str))
                Text(PflegetagegeldStrings._print_wichtiger_hinweis_str, letztes.HinweisBerechnung + "\r\n\r\n" + letztes.HinweisVerweildauer + "\r\n\r\n" + letztes.WichtigerHinweis);
            // With both persons printed the closing marker is Beide; otherwise it is the single
            // person chosen at the start.
            return Abschliessen(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), beide ? Assignment.Beide : zuordnung);
        }

        /// <summary>
        /// Builds a table with a label column and one column per detail, in argument order. Render
        /// passes grades 1 to 5, matching the five header cells. The widths 5.0 + 5 × 2.3 add up to
        /// 16.5.
        /// </summary>
        private void Grade(string headline, params PflegegeldrechnerErgebnisDetail[] grade)
        {
            // zeile makes one row: the label, followed by the selector applied to each grade in
            // turn. For example, the cost row reads SummeKosten of grades 1 to 5 as euro strings.
            System.Func<string, System.Func<PflegegeldrechnerErgebnisDetail, string>, string[]> zeile =
                (text, wert) => new[] { text }.Concat(grade.Select(wert)).ToArray();
            Tabelle(headline, new List<double> { 5.0, 2.3, 2.3, 2.3, 2.3, 2.3 }, new List<string[]>
            {
                new[] { "", "Pflegegrad 1", "Pflegegrad 2", "Pflegegrad 3", "Pflegegrad 4", "Pflegegrad 5" },
                zeile("Pflegekosten je Monat", g => g.SummeKosten.toEuroString()),
                zeile("gesetzliche Leistungen", g => g.Monatliches_Pflegegeld.toEuroString()),
                zeile("private Leistungen", g => g.PrivateLeistungenNetto.toEuroString()),
                zeile("verfügbares Einkommen", g => g.verfuegbares_EK.toEuroString()),
                zeile("Fehlbetrag / Überschuss", g => g.Fehlbetrag_Ueberschuss.toEuroString()),
                zeile("empfohlenes Pflegetagegeld", g => g.empfohlenes_Pflegetagegeld.toEuroString()),
                zeile("Pflegedauer in Monaten", g => g.DauerMonate.ToString()),
                zeile("Fehlbetrag über die Pflegedauer", g => g.Gesamtkosten.toEuroString()),
            }, true);
        }
    }
}
