using Finanzplaner;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Holds the table a page section is currently filling, so local helpers can add rows to
        /// whichever table is current: label in column 1, value in column 2, a note in column 3.
        /// </summary>
        private sealed class TableSection
        {
            public TableNeu_NEU table;

            /// <summary>
            /// A wage component with its monthly amount and whether it is paid out of gross or on
            /// top. Inactive or zero components add no row.
            /// </summary>
            internal void AddOptimizationLine(LohnOptimierung optimierung, string bezeichnung)
            {
                if (optimierung.Betrag == 0 || !optimierung.Aktiv) return;
                table.add_row();
                table.get_cell(1).Text(bezeichnung);
                table.get_cell(2).Text(optimierung.Betrag.toEuroString());
                table.get_cell(3).Text(optimierung.AusBrutto ? "aus Brutto" : "on Top");
            }

            /// <summary>
            /// A wage component paid per day: the monthly total with "amount x days". A zero count,
            /// zero amount or inactive component adds no row.
            /// </summary>
            internal void AddOptimizationLineWithDays(LohnOptimierung optimierung, string bezeichnung)
            {
                if (optimierung.Menge == 0 || optimierung.Betrag == 0 || !optimierung.Aktiv) return;
                table.add_row();
                table.get_cell(1).Text(bezeichnung);
                table.get_cell(2).Text((optimierung.Betrag * optimierung.Menge).toEuroString() + " (" + optimierung.Betrag.toEuroString() + " x " + optimierung.Menge + " Tage)");
                table.get_cell(3).Text(optimierung.AusBrutto ? "aus Brutto" : "on Top");
            }

            /// <summary>A label with an amount; without an amount the value cell stays empty.</summary>
            internal void AddAmountRow(string bezeichnung, double? betrag)
            {
                table.add_row();
                table.get_cell(1).Text(bezeichnung);
                table.get_cell(2).Text(betrag.HasValue ? betrag.Value.toEuroString() : "");
            }

            internal void AddTextRow(string bezeichnung, string text)
            {
                table.add_row();
                table.get_cell(1).Text(bezeichnung);
                table.get_cell(2).Text(text).Width(99);
            }

            /// <summary>A low empty row that keeps two checkbox lines apart.</summary>
            internal void AddSpacerRow()
            {
                table.add_row();
                table.row_height = 0.15;
            }
        }
    }
}
