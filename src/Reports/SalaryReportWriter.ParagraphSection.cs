/*
 * Holds a ParagraphSection's owning SalaryReportWriter in Parent and its TableNeu_NEU in Table.
 */
using Finanzplaner.PdfSharp;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        private sealed partial class ParagraphSection
        {
            public SalaryReportWriter Parent;
            public TableNeu_NEU Table;
        }
    }
}
