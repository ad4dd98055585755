using System.Collections.Generic;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Zeichnet ein Finanzthema der Kurzanalyse mit seinen Detailzeilen in eine Tabelle.
        /// Dieser Teil hält, was RenderDetailRow (FinanzAnalyse_Norm_Printer_Erfassungsstrecke.Renderer.cs)
        /// liest: die Tabelle, das Thema, seine Details, den Drucker (Farben) und die Schalter für
        /// Kopfzeile, Summen, Zwischensummen und Hinweise.
        /// </summary>
        private sealed partial class TableRenderContext
        {
            internal TableRenderContext(FinanzAnalyse_Norm_Printer_Erfassungsstrecke owner, TableNeu_NEU table, FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema theme)
            {
                Owner = owner;
                Table = table;
                Theme = theme;
                Details = theme.Details;
            }

            internal FinanzAnalyse_Norm_Printer_Erfassungsstrecke Owner { get; }
            internal TableNeu_NEU Table { get; }
            internal FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema Theme { get; }
            internal List<FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails> Details { get; }
            /// <summary>Die Kopfzeile nutzt die Schrift Inter statt Roboto.</summary>
            internal bool HasHeader { get; set; }
            /// <summary>Die Summen stehen in einer eigenen Zeile; der Score fehlt dann in der Kopfzeile.</summary>
            internal bool HasTotals { get; set; }
            /// <summary>Der Infotext des Themas steht in einer eigenen Zeile über die ganze Breite.</summary>
            internal bool HasSubtotals { get; set; }
            /// <summary>Die Detailzeilen tragen eine Hinweisspalte.</summary>
            internal bool HasNotes { get; set; }
        }
    }
}
