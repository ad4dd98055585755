/*
 * Prints the disability pension for one person, or for customer and partner. For each person,
 * Render sets the fields rechner, person and zuordnung, runs ErwerbsminderungsRente with all three
 * flags, and hands the selected blocks to AddBlock. The block methods read those fields rather
 * than taking parameters. Each block takes a draw flag and returns its height. Header, footer,
 * cover and contents are added once, after all persons.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.BiometrischeRisiken;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Report of the disability pension (Erwerbsminderungsrente): per person the statutory pension
    /// for full and partial reduced earning capacity and occupational disability, the gross and net
    /// figures of each case with the gap to the need, the lifetime income and the course chart,
    /// computed by ErwerbsminderungsRente as ErwerbsminderungsrechnerViewModel calls it. The
    /// sections "Benötigte Renten", "Gründe für Erwerbsunfähigkeit" and the dread-disease hint
    /// print nothing: the calculator fills no figures or texts for them.
    /// </summary>
    internal sealed class DisabilityPensionReport : PdfReportBase
    {
        private const string Titel = "Erwerbsminderungsrente";

        /// <summary>
        /// Per-person state, set in Render's loop and read by Kopf and the block methods.
        /// </summary>
        private ErwerbsminderungsRente rechner;
        private Erwachsener person;
        private Assignment zuordnung;
        /// <summary>
        /// True only when the partner option is set and the case has at least two persons. It is
        /// passed to headlines, notes and the header.
        /// </summary>
        private bool beide;

        internal DisabilityPensionReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, Titel)
        {
        }

        internal DWrapper Render(erwerbsminderung_print_object printObject)
        {
            beide = printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_partner_str) && customerCase.AnzahlPersonen >= 2;
            // With both persons the order is customer, then partner; otherwise the single person
            // chosen for individual calculators is used.
            List<Assignment> personen = beide
                ? new List<Assignment> { Assignment.Kunde, Assignment.Partner }
                : new List<Assignment> { customerCase.Zuordnungen.EinzelrechnerZuordnung };

            EnsurePage();
            foreach (Assignment a in personen)
            {
                zuordnung = a;
                person = customerCase.GetPersonFromZuordnung(a);
                // A new calculator is created for each person, with Zuordnung set before
                // Berechnen.
                rechner = new ErwerbsminderungsRente(customerCase) { Zuordnung = a };
                rechner.Berechnen(true, true, true);
                ErwerbsminderungsRenteErgebnisse e = rechner.Ergebnis;

                AddBlock(printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_rentenprognose_str), Prognose);
                AddBlock(printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_bruttowerte_str), Bruttowerte);
                AddBlock(printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_lebensarbeitseinkommen_str), Lebensarbeitseinkommen);
                // The condition is false when Verlauf or its Diagramm is missing, so the chart
                // block is then not enabled.
                AddBlock(printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_verlauf_str) && e.Verlauf?.Diagramm != null,
                         draw => Diagramm(Kopf("Verlauf"), e.Verlauf.Diagramm, draw));
                AddBlock(printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_wichtiger_hinweis_str), WichtigerHinweis);
                if (printObject.is_option_set(ErwerbsminderungsrentePrintStrings._print_notizen_str)
                    && NotesTableLayout.HasText(person.SVAngaben.Notizen))
                {
                    // Notes are drawn directly at currentY rather than through AddBlock. With both
                    // persons they carry the person's assignment, otherwise Assignment.keine.
                    currentY = NotesTableLayout.DrawNotes(person.SVAngaben.Notizen, currentY, pdfWrapper, settings, false, beide ? zuordnung : Assignment.keine);
                }
            }

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Titel);
            // The header and footer name both persons when beide holds, otherwise the single
            // person.
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, info, beide ? Assignment.Beide : customerCase.Zuordnungen.EinzelrechnerZuordnung);
            return pdfWrapper.getDrawingWrapper();
        }

        private string Kopf(string ueberschrift)
        {
            return PrintHelpers.getHeadline(ueberschrift, zuordnung, beide);
        }

        private double Prognose(bool draw)
        {
            ErwerbsminderungsRenteErgebnisse e = rechner.Ergebnis;
            // Two columns whose widths add up to 17.1, like every table in this report.
            TableNeu_NEU table = Tabelle(Kopf("Rentenprognose Erwerbsminderungsrente"), 11, 6.1);
            table.add_row("Name", person.Ergebnisse.VollerNameMitAnrede);
            table.add_row("Geburtsdatum", person.Geburtsdatum.ToString("dd.MM.yyyy"));
            table.add_row("Nettoeinkommen (Bedarf)", e.Bedarf.toEuroString());
            table.add_row("Rente mit Zurechnungszeit ohne Abschlag", e.Rente_Zurechnungszeit.toEuroString());
            table.add_row("Rente bei voller Erwerbsminderung", e.volleEW.Rente.toEuroString());
            // table.row is the row just added, so only the full reduced-earning-capacity pension
            // is bold.
            table.row.Font(PdfConstants.bold_font);
            table.add_row("Rente bei teilweiser Erwerbsminderung", e.halbeEW.Rente.toEuroString());
            table.add_row("Rente bei Berufsunfähigkeit", e.BU.Rente.toEuroString());
            table.add_row("Altersrente nach heutigem Stand", e.AltersRente_per_Heute.toEuroString());
            return Zeichnen(table, draw);
        }

        private double Bruttowerte(bool draw)
        {
            ErwerbsminderungsRenteErgebnisse e = rechner.Ergebnis;
            // The column order of the four cases; Zeile writes them into cells 2 to 5.
            List<RentenErgebnisseDetails> faelle = new List<RentenErgebnisseDetails> { e.volleEW, e.halbeEW, e.BU, e.BUohneAnspruch };
            TableNeu_NEU table = Tabelle(Kopf("Bruttowerte"), 5.5, 2.9, 2.9, 2.9, 2.9);
            table.add_row();
            table.get_cell(2).text = "volle EM";
            table.get_cell(3).text = "teilweise EM";
            table.get_cell(4).text = "BU";
            table.get_cell(5).text = "ohne Anspruch";
            // The heading row has an empty first cell above the labels.
            table.row.Font(PdfConstants.bold_font);
            Zeile(table, "Gesetzliche Rente", faelle, f => f.BruttoRente);
            Zeile(table, "Weitere Einnahmen", faelle, f => f.BruttoWeitereEinnahmen);
            Zeile(table, "Private Verträge", faelle, f => f.BruttoPrivatVertraege);
            Zeile(table, "Steuern und Sozialabgaben", faelle, f => f.SteuernGesamt);
            Zeile(table, "Netto", faelle, f => f.SummeNetto);
            Zeile(table, "Bedarf", faelle, f => f.Bedarf);
            Zeile(table, "Versorgungslücke", faelle, f => f.Versorgungsluecke);
            // Again only the last row, Versorgungslücke, becomes bold.
            table.row.Font(PdfConstants.bold_font);
            // RedIfNeg is applied to table.all only after every row exists.
            pdfWrapper.RedIfNeg(table.all);
            return Zeichnen(table, draw);
        }

        /// <summary>
        /// Writes one row: the label in cell 1, then each case's value in euro from cell 2 on. For
        /// example, four cases fill cells 2 to 5.
        /// </summary>
        private static void Zeile(TableNeu_NEU table, string beschriftung, List<RentenErgebnisseDetails> faelle, System.Func<RentenErgebnisseDetails, double> wert)
        {
            table.add_row();
            table.get_cell(1).text = beschriftung;
            for (int i = 0; i < faelle.Count; i++)
                table.get_cell(i + 2).text = wert(faelle[i]).toEuroString();
        }

        private double Lebensarbeitseinkommen(bool draw)
        {
            ErwerbsminderungsRenteErgebnisse e = rechner.Ergebnis;
            TableNeu_NEU table = Tabelle(Kopf("Lebensarbeitseinkommen"), 11, 6.1);
            table.add_row("Lebensarbeitseinkommen (brutto)", e.Lebensarbeitseinkommen.toEuroString());
            table.add_row("Lebensarbeitseinkommen (netto)", e.LebensarbeitseinkommenNetto.toEuroString());
            // The height of the table drawn at currentY.
            double hoehe = Zeichnen(table, draw);
            if (e.DiagrammSummeLAE == null)
                return hoehe;
            // currentY is moved past the table so the diagram is placed below it, then restored,
            // and the caller gets the combined height. For example, a table of 3.0 and a diagram
            // of 8.0 return 11.0, with currentY unchanged.
            currentY += hoehe;
            double diagramm = Diagramm(Kopf("Lebensarbeitseinkommen im Vergleich"), e.DiagrammSummeLAE, draw);
            currentY -= hoehe;
            return hoehe + diagramm;
        }

        private double WichtigerHinweis(bool draw)
        {
            ErwerbsminderungsRenteErgebnisse e = rechner.Ergebnis;
            TableNeu_NEU table = Tabelle(Kopf("Wichtiger Hinweis"), 17.1);
            // Only texts that are not empty become rows, in this fixed order.
            foreach (string text in new[] { e.Berufswarnung, e.ErklaerungAltersrenteHinzurechnungszeit, e.HinweisFGKV })
            {
                if (!NotesTableLayout.HasText(text))
                    continue;
                table.add_row();
                table.get_cell(1).text = text;
            }
            // With no text the block returns height 0 without drawing the table.
            if (table.row_count == 0)
                return 0;
            return Zeichnen(table, draw);
        }
    }
}
