/*
 * Builds comparison tables on a fresh PDF page through the salary report's row writers, and reads
 * the cells back to check which values land in which column and which font they carry. Also checks
 * how the all-active switch reads and sets the active flags of the gross items.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using Reports;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The salary calculator's comparison tables (employer view, variant comparison) and the
    /// all-active switch of the gross and net items.
    /// </summary>
    public class GehaltsrechnerDruckTests
    {
        /// <summary>
        /// Builds a table with a 7.5 wide label column and one column per variant, the variants
        /// sharing a width of 9.0 (two variants get 4.5 each). It is drawn on the first page of a
        /// new PDF wrapper.
        /// </summary>
        private static TableNeu_NEU Tabelle(int varianten)
        {
            var pdf = new cPDFWrapper_NEU(false, typeof(DWrapper).Assembly);
            pdf.AddPage();
            var breiten = new List<double> { 7.5 };
            for (int i = 0; i < varianten; i++)
                breiten.Add(9.0 / varianten);
            return new TableNeu_NEU(new DWrapperOptions(), breiten, new XPoint(2, 3), pdf.GetGFXLast(), 16.5, "Vergleich");
        }

        [Fact]
        public void ComparisonRowFillsOneColumnPerPayrollAndMarksTotalsBold()
        {
            var table = Tabelle(2);
            var brutto = new SalaryReportWriter.ComparisonRow("Monatliches Bruttogehalt", 4000, 3800, 3700, 0, 0, bold: true);
            var lohnsteuer = new SalaryReportWriter.ComparisonRow("Lohnsteuer", 552.66, 510.25, 0, 0, 0, false, true, true);

            // Columns are counted from 1, and column 1 holds the label, so the first payroll lands
            // in column 2 and the second in column 3; each AddTo call fills the next row.
            brutto.AddTo(2, PdfConstants.bold_font, table);
            lohnsteuer.AddTo(2, PdfConstants.bold_font, table);

            Assert.Equal("Monatliches Bruttogehalt", table.get_cell(1, 1).text);
            Assert.Equal(4000.0.toEuroString(), table.get_cell(2, 1).text);
            Assert.Equal(3800.0.toEuroString(), table.get_cell(3, 1).text);
            Assert.Same(PdfConstants.bold_font, table.get_cell(2, 1).font);
            Assert.Equal(510.25.toEuroString(), table.get_cell(3, 2).text);
            // The tax row is not built as bold, so its cells must not carry the bold font passed
            // to AddTo.
            Assert.NotSame(PdfConstants.bold_font, table.get_cell(2, 2).font);
        }

        [Fact]
        public void EmployerViewRowDropsValuesOfVariantsTheTableHasNoColumnFor()
        {
            var table = Tabelle(2);

            // Five values meet a table with two variant columns: only the first two are written,
            // and the call still adds just one row.
            table.add_row_2cols("Gesamtkosten AG", "1,00 €", "2,00 €", "3,00 €", "4,00 €", "5,00 €", PdfConstants.bold_font);

            Assert.Equal("Gesamtkosten AG", table.get_cell(1, 1).text);
            Assert.Equal("2,00 €", table.get_cell(3, 1).text);
            Assert.Equal(1, table.row_count);
            Assert.Same(PdfConstants.bold_font, table.get_cell(3, 1).font);
        }

        [Fact]
        public void AllActiveSwitchReadsMixedItemsAsUndecidedAndSetsAll()
        {
            var angaben = new Gehaltsangaben();
            // An empty list reads as false, not as undecided.
            Assert.False(angaben.GetBruttoAktivStatus());

            angaben.Bruttobezuege.Add(new BruttoBezug { Bezeichnung = "Gehalt", Betrag = 3000 });
            angaben.Bruttobezuege.Add(new BruttoBezug { Bezeichnung = "Zulage", Betrag = 100, Aktiv = false });
            // One active item and one inactive item read as null, meaning undecided.
            Assert.Null(angaben.GetBruttoAktivStatus());

            angaben.SetBruttoAktiv(true);
            Assert.True(angaben.GetBruttoAktivStatus());
            angaben.SetBruttoAktiv(false);
            Assert.False(angaben.GetBruttoAktivStatus());
        }
    }
}
