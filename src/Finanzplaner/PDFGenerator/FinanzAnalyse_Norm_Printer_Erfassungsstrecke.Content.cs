using System;
using System.Collections.Generic;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.RechnerOnline;
using PdfSharp.Drawing;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// A section that draws at once (DrawNow) starts on a new page when less than this height
        /// is left to the bottom edge of the page.
        /// </summary>
        private const double MindestRestSeite = 6.0;

        /// <summary>
        /// The graphic of the first page: the report's title in the type area's left column, next
        /// to the preface that DrawPreface places 7 further right.
        /// </summary>
        private void PrintSvg()
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                new List<double> { 6.5 }, new XPoint(PdfConstants.RandLochung, currentY - 2),
                drawingWrapper.GetGFXLast(), 6.5)
            { IsMIRINIA = true };
            table.add_row();
            table.get_cell(1).Text("Finanzanalyse").Font(PdfConstants.FontRoboto16Regular).FgColor(primaryColor);
            table.add_row();
            table.get_cell(1).Text("nach DIN 77230").Font(PdfConstants.FontRoboto12Bold).FgColor(accentColor);
            table.add_row();
            table.get_cell(1).Text(currentCase.Kunde.Ergebnisse.VollerName ?? "").Font(PdfConstants.FontRoboto10Regular).FgColor(baseColor);
            if (hasPartner)
            {
                table.add_row();
                table.get_cell(1).Text(currentCase.Partner.Ergebnisse.VollerName ?? "").Font(PdfConstants.FontRoboto10Regular).FgColor(baseColor);
            }
            table.Draw();
        }

        /// <summary>
        /// The report after the title graphic, in the order of the data collection, with the
        /// sections the print object ticks: preface, then the data capture (persons, income and
        /// health insurance, liability, goals, assets and liabilities, retirement), balance sheet
        /// and cash flow (landscape), the analysis of the financial topics (landscape), and the
        /// topics' explanations, the glossary and the checklist.
        /// </summary>
        private void DrawContent(bool einleitung, bool datenerfassung, bool bilanz, bool einnahmenAusgaben, bool analyse, bool erlaeuterungen, bool glossar, bool checkliste)
        {
            // Vorwort
            if (einleitung)
            {
                DrawSection(DrawPreface);
                DrawSection(DrawNotExpectedSection);
                DrawCheckNotice();
            }
            if (datenerfassung)
            {
                DrawDatenerfassung();
            }

            // Bilanz und Liquidität (quer)
            if (bilanz)
            {
                drawingWrapper.AddPage(global::PdfSharp.PageOrientation.Landscape);
                DrawBalanceSheet();
            }
            if (einnahmenAusgaben)
            {
                drawingWrapper.AddPage(global::PdfSharp.PageOrientation.Landscape);
                DrawCashFlowSheet();
            }

            // Analyse der Finanzthemen (quer)
            if (analyse)
            {
                drawingWrapper.AddPage(global::PdfSharp.PageOrientation.Landscape);
                currentY = topMargin;
                DrawSection(() => BuildFinanzthemaTable(shortAnalysisResults.Finanzthemen));
            }
            if (erlaeuterungen)
            {
                NeueSeite();
                DrawErlaeuterungen();
            }
            if (glossar)
            {
                NeueSeite();
                DrawSection(DrawGlossary);
            }
            if (checkliste)
            {
                NeueSeite();
                DrawSection(DrawCheckliste);
            }
        }

        /// <summary>The data capture, each part from a new page.</summary>
        private void DrawDatenerfassung()
        {
            // Personen, Einkommen, Krankenversicherung
            NeueSeite();
            DrawNow(DrawPersonalDataSection);
            DrawNow(DrawFamilySection);
            DrawNow(RenderIncomeAndProfessionSection);
            DrawSection(RenderIncomeSection);
            DrawNow(RenderHealthInsuranceSection);
            if (OnlineRechnerKrankenversicherung.ZeigeKVZwischenergebnis(Case3P))
            {
                DrawSection(RenderHealthInsuranceOverview);
            }
            if (HasKinder())
            {
                DrawSection(RenderChildrenStudySection);
            }

            // Haftung und Risiken
            NeueSeite();
            DrawNow(BuildUnconsideredRisksReport);
            DrawNow(BuildLiabilityReport);

            // Ziele und Wünsche
            NeueSeite();
            DrawSection(BuildActiveGoalsReport);

            // Vermögen, Vorsorgen, Versicherungen, Verbindlichkeiten
            NeueSeite();
            DrawNow(BuildSavingsGoalsReport);
            DrawNow(BuildCashAssetsReport);
            DrawNow(BuildSecuritiesDepotReport);
            DrawNow(BuildLifeInsuranceReport);
            DrawNow(BuildRealEstateReport);
            DrawNow(BuildAssetsReport);
            DrawNow(BuildStatutoryPensionsReport);
            DrawNow(BuildPrivatePensionsReport);
            DrawNow(BuildPropertyInsurancesReport);
            DrawNow(BuildPersonInsurancesReport);
            DrawNow(() => DrawLoanSection(eDarlehenTyp.ImmobilienDarlehen, "Immobiliendarlehen"));
            DrawNow(() => DrawLoanSection(eDarlehenTyp.Konsumentenkredit, "Konsumentenkredite"));
            DrawNow(() => DrawLoanSection(eDarlehenTyp.Dispositionskredit, "Dispositionskredite"));
            DrawNow(() => DrawLoanSection(eDarlehenTyp.SonstigesDarlehen, "Sonstige Darlehen"));

            // Einnahmen und Ausgaben
            NeueSeite();
            DrawNow(() => DrawIncomeExpenseSection(IncomeItems, "Einnahmen", "Summe Einnahmen", true, false));
            NeueSeite();
            DrawNow(() => DrawIncomeExpenseSection(ExpenseItems, "Ausgaben", "Summe Ausgaben", true, true));

            // Ruhestand
            NeueSeite();
            DrawNow(RenderSupplyWishSection);
            DrawSection(RenderPensionNeedSection);
            DrawSection(RenderSupplyGapSection);
            NeueSeite();
            DrawNow(RenderNeedsAndSupplySection);
            DrawSection(DrawEarlyStartSection);
            DrawSection(RenderInvestmentWishSection);
        }

        /// <summary>Starts a new portrait page and puts currentY at its top margin.</summary>
        private void NeueSeite()
        {
            drawingWrapper.AddPage(global::PdfSharp.PageOrientation.Portrait);
            currentY = topMargin;
        }

        /// <summary>
        /// For sections that draw at once and return their height: a new page first when little
        /// room is left, then currentY moves below the section.
        /// </summary>
        private void DrawNow(Func<double> draw)
        {
            if (currentY > PdfConstants.page_height - MindestRestSeite)
            {
                NeueSeite();
            }
            currentY += draw();
            currentY += PdfConstants.distance_between_tables;
        }
    }
}
