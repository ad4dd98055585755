using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Zeichnet die Ziele und Wünsche nach Priorität ab currentY als Tabelle, die selbst
        /// umbricht: auf jeder Seite die Überschrift (GoalsRenderer.RenderGoalsTitle), je Ziel eine
        /// Abstands- und eine Textzeile. Gibt die y-Position zurück, an der die Tabelle endet.
        /// </summary>
        double BuildFinanzthemaTable(List<ZielDetails> goals)
        {
            List<double> widths = new List<double> { 1.2, 0.8, PdfConstants.table_width - 2.0 };
            GoalsRenderer renderer = new GoalsRenderer
            {
                Printer = this,
                Goals = goals,
                HeaderColor = primaryColor,
                Table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), widths,
                    new XPoint(PdfConstants.RandLochung, currentY), drawingWrapper.GetGFXLast(), PdfConstants.table_width) { IsMIRINIA = true }
            };

            return renderer.Table.draw_with_pagebreak(
                        renderer.RenderGoalsTitle,
                        renderer.RenderGoalRow,
                        DelegateCache.Instance.NoOpStep1,
                        DelegateCache.Instance.NoOpStep2,
                        goals.Count,
                        (cPDFWrapper_NEU)drawingWrapper, currentY,
                        cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                        2);
        }
    }
}
