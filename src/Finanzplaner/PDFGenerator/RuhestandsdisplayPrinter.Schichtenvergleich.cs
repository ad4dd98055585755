/*
 * Lays out, as part of RuhestandsdisplayPrinter, the year-by-year PDF tables for one pension way's
 * result: PayoutRowsWriter builds the payout table and PageDrawState the savings-phase table. Each
 * writer holds the table, fonts, column widths and flags that its methods share. A caller runs
 * WriteHeader first, then WriteYearRow for each year index, then WriteSummaryRows, and FormatTable
 * last, because FormatTable acts on every cell already in the table. Header labels are chosen by
 * measuring them against their column, falling back to a variant with a space so the cell can
 * wrap.
 */
using System;
using System.Collections.Generic;
using PdfSharp.Drawing;
using Finanzplaner.PdfSharp;
using Cell = Finanzplaner.PdfSharp.Cell;
using Finanzplaner.InvestitionsRechner;

namespace Finanzplaner.PDFGenerator;



public sealed partial class RuhestandsdisplayPrinter {

	/// <summary>
	/// The six ways of the layer comparison (Basisrente, Direktversicherung, U-Kasse,
	/// Riester-Rente, Leibrente, Investment-Auszahlplan), whose results RenderResultTable lays out
	/// besides the other ways of the company pension.
	/// </summary>
	private static bool IstWegDesSchichtenvergleichs(eVorsorgeart art) {
		// Any other eVorsorgeart, including the six company pension ways, yields false.
		return art == eVorsorgeart.BasisRente || art == eVorsorgeart.DirektversicherungNach363 || art == eVorsorgeart.UKasse
			|| art == eVorsorgeart.RiesterRentePrivat || art == eVorsorgeart.PrivateRentenversicherungKW || art == eVorsorgeart.InvestmentAuszahlplan;
	}

	private sealed partial class PayoutRowsWriter {

		internal void WriteHeader() {
			// The result table is rendered at most once; HeaderPending is cleared even when
			// HasDetailRow is false, so later calls write only the column row.
			if (HeaderPending) {
				if (HasDetailRow) {
					// Accepts the six company pension ways plus the six ways of the layer
					// comparison; any other way throws before anything is drawn.
					if (!(Result.Vorsorgeart == eVorsorgeart.UKasse || Result.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || Result.Vorsorgeart == eVorsorgeart.Pensionsfonds
						|| Result.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AN_PSt || Result.Vorsorgeart == eVorsorgeart.Pensionskasse || Result.Vorsorgeart == eVorsorgeart.Direktzusage
						|| IstWegDesSchichtenvergleichs(Result.Vorsorgeart)))
						throw new Exception("Diese Tabelle funktioniert nur bei den 6 üblichen Durchführungswegen");
					Printer.RenderResultTable(Result, Table, Title, ColumnWidths);
				}
				HeaderPending = false;
			}

			// From here the column header row is written on every call.
			Table.add_row();
			int index = 0;
			List<Cell> col = Table.row;
			col[index++].text = "Jahr";
			// In col[index++], index is incremented before the right side runs, so
			// ColumnWidths[index - 1] is this cell's width. Example: a width of 2.0 leaves 1.85
			// after the 0.15 margin; if "Bruttobetrag" measures 1.9, the split "Brutto- betrag" is
			// used and wraps at the space.
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Bruttobetrag", HeaderFont) ? "Bruttobetrag" : "Brutto- betrag";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Steuerersparnis", HeaderFont) ? "Steuerersparnis" : "Steuer- Ersparnis";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("SV-Ersparnis", HeaderFont) ? "SV-Ersparnis" : "SV- Ersparnis";
			// Zulagen shifts every later column by one, so the header must use the same
			// HasAllowances as WritePayoutYearRow and ColumnWidths.
			if (HasAllowances)
				col[index++].text = "Zulagen";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Nettobelastung", HeaderFont) ? "Nettobelastung" : "Netto- belastung";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Bruttorente", HeaderFont) ? "Bruttorente" : "Brutto- Rente";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Steuerbelastung", HeaderFont) ? "Steuerbelastung" : "Steuer- belastung";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("SV-Belastung", HeaderFont) ? "SV-Belastung" : "SV- Belastung";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Nettoauszahlung", HeaderFont) ? "Nettoauszahlung" : "Netto- Auszahlung";

			Table.row.Font(HeaderFont);
			Table.row.HAlign(HAlignment.Center).Set_Border_TB();
		}

		internal void WriteYearRow(int yearIndex) {
			// yearIndex must lie inside YearResults.
			var jahr = YearResults[yearIndex];
			Table.add_row();
			Printer.WritePayoutYearRow(Table, jahr, HasAllowances, false, false);
			// Only odd indices are shaded, using the blue-theme color when that option is set;
			// even rows keep the default background.
			if (yearIndex % 2 == 1)
				Table.row.BgColor(Printer.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
			Table.row.Font(BodyFont);
			Table.row.HAlign(HAlignment.Center);
		}

		internal void WriteSummaryRows() {
			Table.add_row();
			// SummaryYear is written with the last flag set and TotalYear with the one before it;
			// the two rows get different border arguments.
			Printer.WritePayoutYearRow(Table, SummaryYear, HasAllowances, false, true);
			Table.row.Font(HeaderFont).borders(8).HAlign(HAlignment.Center);

			Table.add_row();
			Printer.WritePayoutYearRow(Table, TotalYear, HasAllowances, true, false);
			Table.row.Font(HeaderFont).borders(2).HAlign(HAlignment.Center);
		}

		internal void FormatTable() {
			// Runs after all rows exist, since RedIfNeg and VAlign apply to Table.all.
			Printer.pdfWrapper.RedIfNeg(Table.all);
			Table.all.VAlign(VAlignment.Center);
		}
	}

	/// <summary>
	/// State for the savings-phase table; the caller fills these fields and sets HeaderPending
	/// before the first WriteHeader.
	/// </summary>
	private sealed class PageDrawState {
		public bool HeaderPending;
		public DurchfuehrungswegErgebnis Result;
		public RuhestandsdisplayPrinter Printer;
		public TableNeu_NEU Table;
		public string Title;
		public List<double> ColumnWidths;
		/// <summary>
		/// Width given to the title-bar cell.
		/// </summary>
		public double ValueColumnWidth;
		public bool UsesSavingsLabel;
		public bool HasEmployerSubsidy;
		public XFont HeaderFont;
		public bool HasSocialSecuritySavings;
		public bool HasAllowances;
		public bool HasAdditionalTaxBenefit;
		public List<DurchfuehrungswegErgebnisAnsparJahr> YearResults;
		public XFont BodyFont;
		public DurchfuehrungswegErgebnisAnsparJahr SummaryYear;
		public DurchfuehrungswegErgebnisAnsparJahr TotalYear;
		/// <summary>
		/// Column that FormatTable gives a right border.
		/// </summary>
		public int LastColumnIndex;

		internal void WriteHeader() {
			// Every page opens with a black title bar; on the first page the result table follows
			// it, later pages mark it as a continuation.
			if (HeaderPending) {
				// Unlike PayoutRowsWriter, the way is checked on every first header, with no
				// detail-row condition.
				if (!(Result.Vorsorgeart == eVorsorgeart.UKasse || Result.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || Result.Vorsorgeart == eVorsorgeart.Pensionsfonds
					|| Result.Vorsorgeart == eVorsorgeart.DirektversicherungNach40B_AN_PSt || Result.Vorsorgeart == eVorsorgeart.Pensionskasse || Result.Vorsorgeart == eVorsorgeart.Direktzusage
					|| IstWegDesSchichtenvergleichs(Result.Vorsorgeart)))
					throw new Exception("Diese Tabelle funktioniet nur bei den 6 üblichen Durchführungswegen");
				// The table carries no headline of its own: the first page gets the title in the
				// bar that later pages show as the continuation.
				Table.add_row();
				Table.get_cell(1).BgColor(XColors.Black);
				Table.get_cell(1).FgColor(XColors.White);
				// The title text is Title, a space, then the customer result's DarstellungFuer.
				Table.get_cell(1).Width(ValueColumnWidth).Font(PdfConstants.vb6_headline_2_font).HAlign(HAlignment.Center).text = string.Concat(Title, " ", Printer.customerResult.DarstellungFuer);
				// The result table follows the title bar only on the first page.
				Printer.RenderResultTable(Result, Table, Title, ColumnWidths);
				HeaderPending = false;
			}
			else {
				Table.add_row();
				Table.get_cell(1).BgColor(XColors.Black);
				Table.get_cell(1).FgColor(XColors.White);
				Table.get_cell(1).Width(ValueColumnWidth).Font(PdfConstants.vb6_headline_2_font).HAlign(HAlignment.Center).text = string.Concat(Title, " ", Printer.customerResult.DarstellungFuer, " (Fortsetzung)");
			}

			Table.add_row();
			int index = 0;
			List<Cell> col = Table.row;
			col[index++].text = "Jahr";

			// The second column is labelled as savings or as gross contribution depending on
			// UsesSavingsLabel.
			col[index++].text = UsesSavingsLabel ? "Sparleistung" : "Bruttobeitrag";

			if (HasEmployerSubsidy) {
				// Only the long word is measured; "bAV" can still wrap. The employer subsidy adds
				// two columns together.
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Arbeitgeberzuschuss", HeaderFont) ? "Arbeitgeberzuschuss bAV" : "Arbeitgeber- zuschuss bAV";
				col[index++].text = "Umschichtung VWL in bAV";
			}

			if (HasSocialSecuritySavings)
				col[index++].text = "SV-Ersparnis SV-Belastung(-)";

			// The three allowance columns appear only together.
			if (HasAllowances) {
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Grundzulage", HeaderFont) ? "Grundzulage" : "Grund- zulage";
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Kinderzulage", HeaderFont) ? "Kinderzulage" : "Kinder- zulage";
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Eigenbeitrag", HeaderFont) ? "Eigenbeitrag" : "Eigen- beitrag";
			}

			// The tax columns use a 0.2 margin instead of 0.15. With the additional tax benefit,
			// the label carries "(1)", Gesamtförderung is left out, and three columns are added at
			// the end.
			if (HasAdditionalTaxBenefit)
				col[index++].text = ColumnWidths[index - 1] - 0.2 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Steuerersparnis (1)", HeaderFont) ? "Steuerersparnis (1)" : "Steuer- Ersparnis (1)";
			else
				col[index++].text = ColumnWidths[index - 1] - 0.2 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Steuerersparnis", HeaderFont) ? "Steuerersparnis" : "Steuer- Ersparnis";

			if (!HasAdditionalTaxBenefit)
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Gesamtförderung", HeaderFont) ? "Gesamtförderung" : "Gesamt- förderung";

			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Nettoaufwand", HeaderFont) ? "Nettoaufwand" : "Netto- aufwand";
			col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Förderquote", HeaderFont) ? "Förderquote" : "Förder- quote";

			// These three columns close the row, so LastColumnIndex must count them when the flag
			// is set.
			if (HasAdditionalTaxBenefit) {
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Vorsorgeaufwendungen", HeaderFont) ? "Steuervorteil (2) aus bestehenden Vorsorgeaufwendungen" : "Steuervorteil (2) aus bestehenden Vorsorge- aufwendungen";
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Steuervorteil", HeaderFont) ? "Steuervorteil gesamt (1) + (2)" : "Steuer- vorteil gesamt (1) + (2)";
				col[index++].text = ColumnWidths[index - 1] - 0.15 > Printer.pdfWrapper.getDrawingWrapper().MeasureStringWidth("Nettoaufwand", HeaderFont) ? "Nettoaufwand nach Steuervorteil gesamt" : "Netto- aufwand nach Steuer- vorteil gesamt";
			}

			Table.row.Font(HeaderFont);
			// The header row is shaded in the odd-row color of the chosen theme.
			Table.row.BgColor(Printer.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
			Table.row.HAlign(HAlignment.Center);
			Table.row.Set_Border_TB();
		}

		internal void WriteYearRow(int yearIndex) {
			var jahr = YearResults[yearIndex];
			Table.add_row();
			// Flags must match the header's so the cells line up with its columns.
			Printer.WriteSavingsYearRow(Table, jahr, HasAllowances, HasEmployerSubsidy, HasSocialSecuritySavings, HasAdditionalTaxBenefit, false, false);
			List<Cell> col = Table.row;
			// Odd indices get oddRowColor whatever the theme, even ones explicit white.
			XColor background = yearIndex % 2 == 1 ? PdfConstants.oddRowColor : XColors.White;
			col.BgColor(background);
			Table.row.Font(BodyFont);
			Table.row.HAlign(HAlignment.Center);
		}

		internal void WriteSummaryRows() {
			Table.add_row();
			// Summary and total rows are written with the same flag positions as in the payout
			// table and bordered with 8 and 2.
			Printer.WriteSavingsYearRow(Table, SummaryYear, HasAllowances, HasEmployerSubsidy, HasSocialSecuritySavings, HasAdditionalTaxBenefit, false, true);
			Table.row.Font(HeaderFont);
			Table.row.HAlign(HAlignment.Center);
			Table.row.borders(8);

			Table.add_row();
			Printer.WriteSavingsYearRow(Table, TotalYear, HasAllowances, HasEmployerSubsidy, HasSocialSecuritySavings, HasAdditionalTaxBenefit, true, false);
			Table.row.Font(HeaderFont);
			Table.row.HAlign(HAlignment.Center);
			Table.row.borders(2);
		}

		internal void FormatTable() {
			Printer.pdfWrapper.RedIfNeg(Table.all);
			// Left and right borders on the outer columns frame the table's sides.
			Table.get_column(LastColumnIndex).b_right(true);
			Table.get_column(1).b_left(true);
			Table.all.VAlign(VAlignment.Center);
		}
	}
}
