using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Headline prefix and the detail tables of the salary report (optimisation, new company
    /// pension, time account). Each table method returns its height; with draw false nothing is
    /// painted, so callers can measure first and break the page.
    /// </summary>
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// The calculation year that starts the table headlines, e.g. "2024 Arbeitgeberansicht".
        /// </summary>
        private string aktuellesJahr() => caseFile.Prognosedatum.Year.ToString();

        /// <summary>Further names of aktuellesJahr used by the other pages.</summary>
        private string GetSectionPrefix() => aktuellesJahr();
        private string GetTimeAccountTitle() => aktuellesJahr();

        /// <summary>
        /// Writes one explanation block: the amounts of one measure and its subsidy ratio.
        /// </summary>
        private double DrawExplanationTable(string headline, GehaltsrechnerKomplettErgebnisErklaerung erklaerung, bool draw, bool druckeBorder)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 11.0, 5.5 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, headline, false);
            void Zeile(string bezeichnung, double betrag, string text = null)
            {
                table.add_row();
                table.get_cell(1).text = string.IsNullOrEmpty(text) ? bezeichnung : bezeichnung + " (" + text + ")";
                table.get_cell(2).text = betrag.toEuroString();
            }
            Zeile("Beitrag aus Optimierung", erklaerung.BeitragAusOptierung);
            Zeile("AG-Zuschuss", erklaerung.AG_Zuschuss);
            Zeile("AG-Zuschuss BRSG", erklaerung.AG_Zuschuss_BRGS);
            Zeile("VL Arbeitnehmeranteil", erklaerung.VL_AN_Anteil);
            Zeile("VL Arbeitgeberanteil", erklaerung.VL_AG_Anteil);
            Zeile("Gesamt", erklaerung.Gesamt);
            Zeile("Nettoaufwand", erklaerung.NettoAufwand);
            Zeile("Ersparnis", erklaerung.GesamtErsparnis, erklaerung.GesamtErsparnisText);
            Zeile("geförderter Beitrag", erklaerung.GefoerderterBeitrag, erklaerung.GefoerderterBeitragText);
            table.add_row();
            table.get_cell(1).text = "Förderquote";
            table.get_cell(2).text = erklaerung.Foerderquote.toProzentString();
            table.row.Font(PdfConstants.bold_font);
            table.get_column(2).HAlign(HAlignment.right);
            pdfWrapper.RedIfNeg(table.all);
            if (draw)
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), druckeBorder);
            return table.GetHeight(-1);
        }

        /// <summary>Details of the optimised payroll compared with the current one.</summary>
        private double DrawOptimizationDetails(bool draw, bool druckeBorder)
        {
            return DrawExplanationTable("Erläuterungen nach Optimierung", calculationResult.Erklaerungen_nach_Optimierung, draw, druckeBorder);
        }

        /// <summary>
        /// Details of the new company pension, and of the second one when it exists; the second
        /// block is placed under the first.
        /// </summary>
        private double DrawNewBavDetails(bool draw, bool druckeBorder)
        {
            double height = DrawExplanationTable("Erläuterungen nach neuer bAV", calculationResult.Erklaerungen_nach_neuer_bAV1, draw, druckeBorder);
            if (!hasTwoNewBav)
                return height;
            double start = currentY;
            currentY += height + PdfConstants.distance_between_tables;
            height += PdfConstants.distance_between_tables + DrawExplanationTable("Erläuterungen nach 2. neuer bAV", calculationResult.Erklaerungen_nach_neuer_bAV2, draw, druckeBorder);
            currentY = start;
            return height;
        }

        /// <summary>
        /// Fills the time-account table: the monthly contribution, the sums and one row per year
        /// of the account, then draws it when asked and returns its height.
        /// </summary>
        private double FillTimeAccountTable(TableNeu_NEU table, GehaltsrechnerKomplettEingaben eingabe, Erwachsener kunde, cPDFWrapper_NEU_Derived wrapper, GehaltsrechnerKomplettErgebnis ergebnis, OutlineContainer outline, Einstellungen einstellungen, bool draw, bool druckeBorder)
        {
            table.add_row();
            table.get_cell(1).text = "monatlicher Beitrag Zeitwertkonto";
            table.get_cell(2).text = kunde.bAVAngaben.BeitragZeitwertkonto.toEuroString();
            table.add_row();
            table.get_cell(1).text = "Summe der Beiträge";
            table.get_cell(2).text = ergebnis.ZeitwertkontoSummeBeitrag.toEuroString();
            table.add_row();
            table.get_cell(1).text = "Guthaben Zeitwertkonto";
            table.get_cell(2).text = ergebnis.ZeitwertkontoSaldo.toEuroString();
            table.row.Font(PdfConstants.bold_font);
            foreach (GehaltsrechnerKomplettErgebnisZeitwertkontoJahr jahr in ergebnis.ZeitwertKontoJahre)
            {
                table.add_row();
                table.get_cell(1).text = jahr.Jahr + ": Bruttogehalt " + jahr.BruttoGehalt.toEuroString() + ", Beitrag " + jahr.Beitrag.toEuroString();
                table.get_cell(2).text = jahr.Rente.toEuroString();
            }
            table.get_column(2).HAlign(HAlignment.right);
            wrapper.AlternateTableColors(table, XColors.White, einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            if (draw)
            {
                if (outline != null)
                    outline.Add(table.headline, wrapper.CurrPageNumber);
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), druckeBorder);
            }
            return table.GetHeight(-1);
        }
    }
}
