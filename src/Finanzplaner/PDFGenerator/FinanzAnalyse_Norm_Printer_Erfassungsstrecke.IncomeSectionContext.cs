using System.Collections.Generic;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Was die Blöcke der Einnahmen-/Ausgabenseite teilen (DrawIncomeExpenseSection legt es an,
        /// AddIncomeSection und AddAnalysisRows schreiben in die Tabelle).
        /// </summary>
        private struct IncomeSectionContext
        {
            /// <summary>Die Tabelle, in die die Zeilen kommen.</summary>
            public TableNeu_NEU Table;
            /// <summary>Die Spaltenbreiten der Tabelle; ihre Summe ist die Breite einer Überschrift.</summary>
            public List<double> ColumnWidths;
            /// <summary>Die Überschrift eines Personenblocks, vor dem Namen der Person.</summary>
            public string Caption;
            /// <summary>Die Einnahmen oder Ausgaben, aus denen die Blöcke gefiltert werden.</summary>
            public List<FinanzAnalyseNormEinAusgabe> Entries;
        }
    }
}
