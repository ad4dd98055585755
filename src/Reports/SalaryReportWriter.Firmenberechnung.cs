using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using System.Collections.Generic;
using F = Finanzplaner.Rechner.Data.Drucken.PrintStrings.Foerderrechner.FirmenberechnungPrintStrings;
using static Finanzplaner.PDFGenerator.PdfConstants;

namespace Reports
{
    /// <summary>
    /// The company calculation (GehaltsrechnerAG on the case's EingabenFirmenberechnung) as its own
    /// print: the savings of the three employee groups, the employer-funded bAV, the conclusion and
    /// the chart of the calculation.
    /// </summary>
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Draws the sections checked in po and returns the recorded document.
        /// </summary>
        internal DWrapper RenderFirmenberechnung(Finanzplaner.PDFGenerator.firmenberechnung_print_object po)
        {
            DrawCompanySections(po.is_option_set(F._print_firmenberechnung_str), po.is_option_set(F._print_agfinanziertebAV), po.is_option_set(F._print_fazit) || po.is_option_set(F._print_diagramm));

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(po.is_option_set("Deckblatt"), po.is_option_set("Inhaltsverzeichnis"), F._print_firmenberechnung_str);
            pdfWrapper.CreateHeaderFooterCoverpage(settings, caseFile, info, caseFile.Zuordnungen.EinzelrechnerZuordnung, false);
            return pdfWrapper.getDrawingWrapper();
        }

        /// <summary>
        /// The company calculation group: the savings table and the employer-funded bAV each on a
        /// page of their own (both draw without measuring first), then the conclusion with its chart.
        /// </summary>
        private void DrawCompanySections(bool firma, bool agFinanziert, bool fazit)
        {
            if (!firma && !agFinanziert && !fazit)
                return;
            NewPage();
            OutlineContainer outline = pdfWrapper.add_outline(F._print_firmenberechnung_str);
            if (firma)
                currentY += RenderCompanyCalculation(outline) + distance_between_tables;
            if (agFinanziert)
            {
                if (firma)
                    NewPage();
                currentY += RenderEmployerFinancing(outline) + distance_between_tables;
            }
            if (fazit)
            {
                GehaltsrechnerAG calculator = new GehaltsrechnerAG(caseFile);
                calculator.Eingaben = caseFile.EingabenFirmenberechnung;
                calculator.Berechnen();
                DrawBlock(draw => RenderCompanyConclusion(calculator.Ergebnisse, outline, draw));
            }
        }

        /// <summary>
        /// The conclusion text of the company calculation and below it the chart of subsidies,
        /// savings and the net result over the period. Returns the height of both.
        /// </summary>
        private double RenderCompanyConclusion(GehaltsrechnerAGErgebnisse ergebnisse, OutlineContainer outline, bool draw)
        {
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { table_width }, new XPoint(distance_border_left, currentY), pdfWrapper.GetGFXLast(), table_width, aktuellesJahr() + " " + F._print_fazit, false);
            table.add_row();
            table.get_cell(1).text = ergebnisse.Fazit.RemoveHTMLTags().Trim();
            double chartHeight = ergebnisse.Diagramm == null ? 0 : 7;
            if (!draw)
                return table.GetHeight() + chartHeight;

            outline.Add(table.headline, pdfWrapper.CurrPageNumber);
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
            double top = currentY + table.GetHeight() + distance_between_tables;
            if (ergebnisse.Diagramm != null)
            {
                ChartData chartData = new ChartData(ergebnisse.Diagramm, true);
                XRect chartRect = new XRect(new XPoint(3.4, top), new XPoint(17.8, top + 5));
                new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), chartRect, chartData).Draw();
                new Legend_NEU(settings, pdfWrapper.GetGFXLast(), new XRect(new XPoint(chartRect.Left, chartRect.Bottom + 1), new XPoint(chartRect.Right, chartRect.Bottom + 2)), chartData, 3).Draw();
            }
            return table.GetHeight() + chartHeight;
        }
    }
}
