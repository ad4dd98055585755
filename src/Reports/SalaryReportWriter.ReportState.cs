using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// The table being built by a comparison page and the number of compared payrolls.
        /// </summary>
        internal sealed class ReportState
        {
            public int columnCount;
            public TableNeu_NEU table;

            internal void AddComparisonRow(ComparisonRow row)
            {
                row.AddTo(columnCount, PdfConstants.bold_font, table);
            }
        }
    }
}
