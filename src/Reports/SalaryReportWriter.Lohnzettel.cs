/*
 * Draws three blocks of a salary slip onto the current PDF page: a gross-earnings table, a tax and
 * social-insurance box, and a net-pay area that has a notes table beside a table of net additions
 * and deductions. Tables are built row by row in TableNeu_NEU: cells of the row just added are
 * filled through get_cell(n) and styled through row. They are then padded to a minimum height and
 * drawn on the graphics returned by pdfWrapper.GetGFXLast(). DrawGrossTable positions itself from
 * the shared LineSpacing field. DrawTaxAndContributions resets LineSpacing from its offset
 * argument, so any y computed afterwards as a constant minus LineSpacing moves with that offset.
 * The two later methods take a draw flag; when it is false, no table or frame is drawn and only a
 * height is returned.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports
{
	internal sealed partial class SalaryReportWriter
	{
		/// <summary>
		/// Returns the bottom y of the table: the start y top plus the table height after padding.
		/// For example, with LineSpacing 0 and a padded height of 7.5 the result is 10.9 + 7.5 =
		/// 18.4.
		/// </summary>
		internal double DrawGrossTable(GehaltsrechnerKomplett calculator, GehaltsrechnerErgebnis result, XPen pen)
		{
			// Because top is derived from LineSpacing, any change to that field before this call
			// moves the whole table.
			double top = 10.900000000000002 - this.LineSpacing;
			TableNeu_NEU tableNeu_NEU = null;
			// The eleven widths add up to 17.7, which is also the total width passed in; the table
			// starts at x 2.2. Cell indexes 1 to 11 below refer to these columns in order, from
			// Lohnart in 2 to Betrag in 11.
			tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>
			{
				0.6,
				1.1,
				6.1,
				1.1,
				1.1,
				1.1,
				1.6,
				0.8,
				0.8,
				0.8,
				2.6
			}, new XPoint(2.200000047683716, top), this.pdfWrapper.GetGFXLast(), 17.700000762939453, "", false);
			// The first row is a caption bar: only cell 2 gets text, in bold size 8, and that cell
			// is given Width(4.0), wider than its 1.1 column.
			tableNeu_NEU.add_row();
			(from x in tableNeu_NEU.row
			 select x).borders(8);
			tableNeu_NEU.get_cell(1).borders(true, true, false, false);
			tableNeu_NEU.get_cell(2).Text("Brutto-Bezüge").Font(this.SmallFontBold8).VAlign(VAlignment.center).Y_TextOffset(0.0).Width(4.0);
			tableNeu_NEU.get_cell(11).borders(true, true, true, false);
			// The second row holds the column headings; its font and side borders are set
			// afterwards through row, which addresses this newest row.
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(2).text = "Lohnart";
			tableNeu_NEU.get_cell(3).text = "Bezeichnung";
			tableNeu_NEU.get_cell(4).text = "Einheit";
			tableNeu_NEU.get_cell(5).text = "Menge";
			tableNeu_NEU.get_cell(6).text = "Faktor";
			tableNeu_NEU.get_cell(7).text = "Prozentsatz";
			tableNeu_NEU.get_cell(8).text = "St";
			tableNeu_NEU.get_cell(9).text = "SV";
			tableNeu_NEU.get_cell(10).text = "GB";
			tableNeu_NEU.get_cell(11).text = "Betrag";
			tableNeu_NEU.row.Font(this.SmallFont7).b_top(true).b_right(true).b_left(true);
			tableNeu_NEU.get_cell(1).borders(4);
			tableNeu_NEU.get_cell(2).borders(false, true, true, false);
			// Adds one row per entry from GetGrossEarnings. An empty list leaves only the two
			// header rows, which the padding below then extends. Columns 4 to 7 (Einheit, Menge,
			// Faktor, Prozentsatz) stay empty for every entry.
			List<BruttoBezugIntern> list = this.GetGrossEarnings(this.person, result.Bruttobezuege);
			for (int i = 0; i <= list.Count - 1; i++)
			{
				BruttoBezugIntern bruttoBezugIntern = list[i];
				tableNeu_NEU.add_row();
				tableNeu_NEU.get_cell(1).borders(4);
				tableNeu_NEU.get_cell(2).text = bruttoBezugIntern.Lohnart;
				tableNeu_NEU.get_cell(3).text = bruttoBezugIntern.Bezeichnung;
				// The description cell is given Width(15.0), far beyond its 6.1 column.
				tableNeu_NEU.get_cell(3).Width(15.0);
				// The St, SV and GB cells each show BezugsartConverter's string for the matching
				// flag of the entry.
				tableNeu_NEU.get_cell(8).text = BezugsartConverter.ConvertToString(bruttoBezugIntern.St);
				tableNeu_NEU.get_cell(9).text = BezugsartConverter.ConvertToString(bruttoBezugIntern.SV);
				tableNeu_NEU.get_cell(10).text = BezugsartConverter.ConvertToString(bruttoBezugIntern.GB);
				// The amount goes into the last column, with a border set on that cell so the
				// right edge continues down row by row.
				tableNeu_NEU.get_cell(11).Text(bruttoBezugIntern.Betrag.toEuroString(0, false)).borders(true, false, true, false);
				tableNeu_NEU.row.Font(this.SmallFont7);
			}
			// Column-wide offsets move description text 0.1 right and amounts 0.1 left. The two
			// get_cell calls then set the same offsets again on the newest row.
			tableNeu_NEU.get_column(11).X_TextOffset(-0.1); 
			tableNeu_NEU.get_column(3).X_TextOffset(0.1); 
			tableNeu_NEU.get_cell(3).X_TextOffset(0.1);
			tableNeu_NEU.get_cell(11).X_TextOffset(-0.1);
			// Adds empty rows until GetHeight(-1) reaches 7.5, so a short list still fills a
			// fixed-size box; a table already at or above 7.5 gets no filler. Each filler row
			// repeats the borders of cells 1 and 11 so the side lines of the box continue.
			if (tableNeu_NEU.GetHeight(-1) < 7.5)
			{
				while (tableNeu_NEU.GetHeight(-1) < 7.5)
				{
					tableNeu_NEU.add_row();
					tableNeu_NEU.get_cell(1).borders(4);
					tableNeu_NEU.get_cell(11).borders(true, false, true, false);
				}
			}
			// These borders go on whichever row is last, either a filler row or the last earning,
			// and close the bottom and corners of the box.
			tableNeu_NEU.row.borders(2);
			tableNeu_NEU.get_cell(1).borders(true, false, false, true);
			tableNeu_NEU.get_cell(11).borders(true, false, true, true);
			// Alignment is applied from broad to narrow: everything left, then column 3 centred,
			// then column 11 right, then row 1 centred. Because row 1 comes last, the header cells
			// in column 11 end up centred rather than right-aligned.
			tableNeu_NEU.all.HAlign(HAlignment.left); 
			tableNeu_NEU.get_column(3).HAlign(HAlignment.center); 
			tableNeu_NEU.get_column(11).HAlign(HAlignment.right); 
			tableNeu_NEU.get_row(1).HAlign(HAlignment.center);
			tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
			return top + tableNeu_NEU.GetHeight(-1);
		}

		/// <summary>
		/// Draws the tax and social-insurance box below offset and reports 4.2 as its height on
		/// both paths. With draw false it returns before LineSpacing is changed, so a measuring
		/// call does not move later content.
		/// </summary>
		internal double DrawTaxAndContributions(GehaltsrechnerKomplett calculator, GehaltsrechnerErgebnis result, double offset, XPen pen, bool draw = true)
		{
			// c carries the vertical step (Height 0.3) used between the extra value lines; it is
			// passed by ref to WriteSecondaryAndTotal.
			SalaryReportWriter.DrawContext c = new SalaryReportWriter.DrawContext();
			c.Owner = this;
			if (!draw)
			{
				return 4.2;
			}
			DWrapper dwrapper = this.pdfWrapper.GetGFXLast();
			c.Height = 0.3;
			// The extra lines appear only when that part has data. hasOneOffContributions is false
			// only when all nine ErgebnisseE amounts are exactly 0.0, and hasOtherPaymentsTax is
			// false only when all four ErgebnisseS amounts are exactly 0.0.
			bool hasOneOffContributions = true;
			if (result.ErgebnisseE.SV_Brutto == 0.0 && result.ErgebnisseE.KV_Brutto == 0.0 && result.ErgebnisseE.RV_Brutto == 0.0 && result.ErgebnisseE.AV_Brutto == 0.0 && result.ErgebnisseE.PV_Brutto == 0.0 && result.ErgebnisseE.KV_Beitrag == 0.0 && result.ErgebnisseE.RV_Beitrag == 0.0 && result.ErgebnisseE.AV_Beitrag == 0.0 && result.ErgebnisseE.PV_Beitrag == 0.0)
			{
				hasOneOffContributions = false;
			}
			bool hasOtherPaymentsTax = true;
			if (result.ErgebnisseS.Kirchensteuer == 0.0 && result.ErgebnisseS.Lohnsteuer == 0.0 && result.ErgebnisseS.Solidaritaetszuschlag == 0.0 && result.ErgebnisseS.Steuer_Brutto == 0.0)
			{
				hasOtherPaymentsTax = false;
			}
			// Adding shift + 0.65 sets LineSpacing to 18.05 - offset, whatever it held before.
			// Every y below is therefore offset plus a fixed delta: with offset 18.4, LineSpacing
			// becomes -0.35 and the heading at 17.9 - LineSpacing lands at 18.25. The new value
			// stays in the field for any later drawing.
			double shift = 17.4 - this.LineSpacing - offset;
			this.LineSpacing += shift + 0.65;
			// SetFont_Object sets the font for the text calls that follow, so it is switched
			// before each heading (size 7) and each value (size 8 or bold).
			this.pdfWrapper.SetFont_Object(this.SmallFontBold8);
			this.pdfWrapper.TextInArea(2.5000000476837156, 14.200000047683716, 17.9 - this.LineSpacing, 0.0, XStringAlignment.Near, "Steuer/Sozialversicherung", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			// The right-hand strip from x 17.4 to 19.7 stacks three headings with their amounts.
			// The two deduction headings sit at 18.4 and 20.2, the same heights as the St and SV
			// heading lines on the left.
			this.pdfWrapper.TextInArea(17.400000047683715, 19.700000047683716, 17.4 - this.LineSpacing, 0.0, XStringAlignment.Far, "Gesamt-Brutto", null);
			this.pdfWrapper.SetFont_Object(this.SmallFontBold8);
			this.pdfWrapper.TextBelow(result.GesamtBrutto.toEuroString(0, false), 0.5, 0.0, XStringAlignment.Far);
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(17.400000047683715, 19.700000047683716, 18.4 - this.LineSpacing, 0.0, XStringAlignment.Far, "Steuerrechtl. Abzüge", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.steuerrechtliche_Abzuege.toEuroString(0, false), 0.5, 0.0, XStringAlignment.Far);
			// When S data exists, the S part and then the combined total from result follow the L
			// amount, each c.Height further down.
			if (hasOtherPaymentsTax)
			{
				this.pdfWrapper.TextBelow(result.ErgebnisseS.steuerrechtliche_Abzuege.toEuroString(0, false), c.Height, 0.0, XStringAlignment.Far);
				this.pdfWrapper.TextBelow(result.steuerrechtliche_Abzuege.toEuroString(0, false), c.Height, 0.0, XStringAlignment.Far);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(17.400000047683715, 19.700000047683716, 20.2 - this.LineSpacing, 0.0, XStringAlignment.Far, "SV-rechtl. Abzüge", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.SV_rechtliche_Abzuege.toEuroString(0, false), 0.5, 0.0, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.pdfWrapper.TextBelow(result.ErgebnisseE.SV_rechtliche_Abzuege.toEuroString(0, false), c.Height, 0.0, XStringAlignment.Far);
				this.pdfWrapper.TextBelow(result.SV_rechtliche_Abzuege.toEuroString(0, false), c.Height, 0.0, XStringAlignment.Far);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			// rowY is the heading line of the tax band. Each heading is placed between two x
			// bounds at rowY, its L value follows with a gap of 0.5, and WriteSecondaryAndTotal
			// adds the S and ∑ values beneath it.
			double rowY = 18.4 - this.LineSpacing;
			this.pdfWrapper.TextInArea(2.5000000476837156, 3.1000000476837157, rowY, 0.0, XStringAlignment.Near, "St", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			// The narrow first column labels the lines L, then S and ∑, so each value line below a
			// heading can be matched to its part.
			this.pdfWrapper.TextBelow("L", 0.5, 0.0, XStringAlignment.Near);
			if (hasOtherPaymentsTax)
			{
				this.pdfWrapper.TextBelow("S", c.Height, 0.0, XStringAlignment.Near);
				this.pdfWrapper.TextBelow("∑", c.Height, 0.0, XStringAlignment.Near);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(3.1000000476837157, 5.8000000476837155, rowY, 0.1, XStringAlignment.Far, "Steuer-Brutto", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.Steuer_Brutto.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOtherPaymentsTax)
			{
				// WriteSecondaryAndTotal receives the S part and the combined figure from result,
				// in the order of the S and ∑ labels.
				this.WriteSecondaryAndTotal(result.ErgebnisseS.Steuer_Brutto, result.SteuerpflichtigesBruttogehalt, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(5.8000000476837155, 8.500000047683717, rowY, 0.1, XStringAlignment.Far, "Lohnsteuer", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.Lohnsteuer.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOtherPaymentsTax)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseS.Lohnsteuer, result.Lohnsteuer, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(8.500000047683717, 10.600000047683716, rowY, 0.1, XStringAlignment.Far, "Kirchensteuer", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.Kirchensteuer.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOtherPaymentsTax)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseS.Kirchensteuer, result.Kirchensteuer, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(10.600000047683716, 13.300000047683715, rowY, 0.0, XStringAlignment.Far, "Solidaritätszuschlag", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			// An exact 0.0 writes a single space instead of an amount, so a text call still takes
			// place at this line before the S and ∑ lines.
			if (result.ErgebnisseL.Solidaritaetszuschlag == 0.0)
			{
				this.pdfWrapper.TextBelow(" ", 0.5, 0.1, XStringAlignment.Far);
			}
			else
			{
				this.pdfWrapper.TextBelow(result.ErgebnisseL.Solidaritaetszuschlag.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			}
			if (hasOtherPaymentsTax)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseS.Solidaritaetszuschlag, result.Solidaritaetszuschlag, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			// rowY moves to the SV heading line, 1.8 below the tax headings. The same
			// heading-and-value pattern repeats for eight contribution columns, with E lines in
			// place of S lines.
			rowY = 20.2 - this.LineSpacing;
			this.pdfWrapper.TextInArea(2.5000000476837156, 3.1000000476837157, rowY, 0.0, XStringAlignment.Near, "SV", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow("L", 0.5, 0.0, XStringAlignment.Near);
			if (hasOneOffContributions)
			{
				this.pdfWrapper.TextBelow("E", c.Height, 0.0, XStringAlignment.Near);
				this.pdfWrapper.TextBelow("∑", c.Height, 0.0, XStringAlignment.Near);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(3.1000000476837157, 5.000000047683716, rowY, 0.1, XStringAlignment.Far, "KV-Brutto", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.KV_Brutto.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				// For the Brutto columns, the combined value passed is the matching *_Summe field
				// of result.
				this.WriteSecondaryAndTotal(result.ErgebnisseE.KV_Brutto, result.KV_Brutto_Summe, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(5.000000047683716, 6.8000000476837155, rowY, 0.1, XStringAlignment.Far, "RV-Brutto", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.RV_Brutto.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.RV_Brutto, result.RV_Brutto_Summe, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(6.8000000476837155, 8.700000047683716, rowY, 0.1, XStringAlignment.Far, "AV-Brutto", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.AV_Brutto.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.AV_Brutto, result.AV_Brutto_Summe, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(8.700000047683716, 10.500000047683717, rowY, 0.0, XStringAlignment.Far, "PV-Brutto", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.PV_Brutto.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.PV_Brutto, result.PV_Brutto_Summe, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(10.500000047683717, 12.300000047683715, rowY, 0.1, XStringAlignment.Far, "KV-Beitrag", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.KV_Beitrag.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.KV_Beitrag, result.KV_Beitrag, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(12.300000047683715, 13.900000047683715, rowY, 0.1, XStringAlignment.Far, "RV-Beitrag", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.RV_Beitrag.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.RV_Beitrag, result.RV_Beitrag, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(13.900000047683715, 15.500000047683717, rowY, 0.0, XStringAlignment.Far, "AV-Beitrag", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			this.pdfWrapper.TextBelow(result.ErgebnisseL.AV_Beitrag.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.AV_Beitrag, result.AV_Beitrag, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			this.pdfWrapper.TextInArea(15.500000047683717, 17.300000047683717, rowY, 0.1, XStringAlignment.Far, "PV-Beitrag", null);
			this.pdfWrapper.SetFont_Object(this.SmallFont8);
			string prefix = string.Empty;
			// PV-Beitrag gets a "Z  " prefix only when the insurance type is not Privat and
			// GKV_KinderlosAb23 is set.
			if (result.Versicherungstyp != eKrankenversicherung.Privat && result.GKV_KinderlosAb23)
			{
				prefix = "Z  ";
			}
			this.pdfWrapper.TextBelow(prefix + result.ErgebnisseL.PV_Beitrag.toEuroString(eStringFormatZero.Empty, false), 0.5, 0.1, XStringAlignment.Far);
			if (hasOneOffContributions)
			{
				this.WriteSecondaryAndTotal(result.ErgebnisseE.PV_Beitrag, result.PV_Beitrag, ref c);
			}
			this.pdfWrapper.SetFont_Object(this.SmallFont7);
			// The frame is a 17.7 by 4.4 rectangle at x 2.2. Its horizontal rules sit 0.1 above
			// each heading line (18.3 against 18.4, 20.1 against 20.2) and divide the box into a
			// title band, a tax band and an SV band.
			dwrapper.DrawRectangleWrapper(pen, 2.200000047683716, 17.299999999999997 - this.LineSpacing, 17.700000762939453, 4.4);
			dwrapper.DrawLineWrapper(pen, 2.5000000476837156, 20.099999999999998 - this.LineSpacing, 19.90000081062317, 20.099999999999998 - this.LineSpacing);
			dwrapper.DrawLineWrapper(pen, 2.5000000476837156, 18.299999999999997 - this.LineSpacing, 19.90000081062317, 18.299999999999997 - this.LineSpacing);
			dwrapper.DrawLineWrapper(pen, 17.500000047683717, 17.299999999999997 - this.LineSpacing, 19.90000081062317, 17.299999999999997 - this.LineSpacing);
			// columnWidths holds x positions of vertical dividers that match the area edges used
			// above, such as 5.8 and 8.5 between the tax headings. The shared field is overwritten
			// for the SV band, so after this method it holds the second list.
			this.columnWidths = new List<double>
			{
				3.0000000476837156,
				5.8000000476837155,
				8.500000047683717,
				10.600000047683716,
				13.400000047683715
			};
			// The tax dividers start at the rule at 18.3 - LineSpacing; the SV dividers below
			// start at the rule at 20.1.
			this.pdfWrapper.MultipleLinesVertical(this.columnWidths, 18.299999999999997 - this.LineSpacing, 0.5, ref pen);
			this.columnWidths = new List<double>
			{
				3.0000000476837156,
				5.000000047683716,
				6.8000000476837155,
				8.700000047683716,
				10.600000047683716,
				12.300000047683715,
				13.900000047683715,
				15.600000047683716
			};
			this.pdfWrapper.MultipleLinesVertical(this.columnWidths, 20.099999999999998 - this.LineSpacing, 0.5, ref pen);
			double frameTop = 17.299999999999997 - this.LineSpacing;
			// Since 3.1 + 0.8 + 0.5 = 4.4, frameBottom equals the bottom edge of the rectangle
			// drawn above.
			double frameBottom = frameTop + 3.1 + 0.8 + 0.5;
			this.DrawLowerFrame(this.pdfWrapper.GetGFXLast(), frameBottom, frameTop, pen);
			return 4.2;
		}

		/// <summary>
		/// Builds two tables side by side from top: a two-column notes table at x 2.45 and a
		/// three-column net table at x 9.7. Only the net table's height is returned; the notes
		/// table adds nothing to the result.
		/// </summary>
		internal double DrawNetPay(GehaltsrechnerKomplett calculator, GehaltsrechnerErgebnis result, double top, XPen pen, NetSurplusInfo surplus, bool draw = true)
		{
			TableNeu_NEU tableNeu_NEU = null;
			// The notes table always starts with an empty row. Its text column is 5.0 wide and its
			// amount column 1.75 wide.
			tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>
			{
				5.0,
				1.75
			}, new XPoint(2.450000047683716, top - 0.25), this.pdfWrapper.GetGFXLast(), 10.3, "", false);
			tableNeu_NEU.add_row();
			// Both operands of the OR test the same field, so this block depends only on ZeigeAltersvorsorgeHinweis and on
			// NettoVerzicht being non-zero.
			if (surplus.ZeigeAltersvorsorgeHinweis && (surplus.NettoVerzicht != 0.0 || surplus.NettoVerzicht != 0.0))
			{
				tableNeu_NEU.add_row();
				// A positive NettoVerzicht means net pay given up; a negative one means a net surplus. The
				// amount is shown as an absolute value because the wording already carries the
				// sign.
				if (surplus.NettoVerzicht > 0.0)
				{
					tableNeu_NEU.get_cell(1).text = "Durch einen Netto-Verzicht von";
				}
				else
				{
					tableNeu_NEU.get_cell(1).text = "Bei einem Netto-Überschuss von";
				}
				tableNeu_NEU.get_cell(2).text = Math.Abs(surplus.NettoVerzicht).toEuroString(0, false);
				tableNeu_NEU.add_row();
				tableNeu_NEU.get_cell(1).text = "stehen Ihnen";
				tableNeu_NEU.get_cell(2).text = surplus.Altersvorsorgebetrag.toEuroString(0, false);
				tableNeu_NEU.add_row();
				tableNeu_NEU.get_cell(1).text = "für den Aufbau Ihrer Altersvorsorge\r\nzur Verfügung.";
			}
			// The voucher line is independent of the retirement note and appears whenever Sachbezuege is
			// non-zero.
			if (surplus.Sachbezuege != 0.0)
			{
				// Each of the notes texts contains \r\n, so one row can hold a two-line sentence
				// next to a single amount.
				tableNeu_NEU.add_row();
				tableNeu_NEU.get_cell(1).text = "zusätzlich zum u. g. Auszahlungs-\r\nbetrag erhalten Sie Sachbezüge/Gutscheine im Wert von";
				tableNeu_NEU.get_cell(2).text = surplus.Sachbezuege.toEuroString(0, false);
			}
			// Amount cells are made bold and right-aligned only when drawing; with draw false the
			// notes table is built and then discarded.
			if (draw)
			{
				(from cell in tableNeu_NEU.get_column(2)
				select cell).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font).HAlign(HAlignment.right);
				tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
			}
			// The widths 1.3, 6.3 and 2.6 give a 10.2-wide table, placed at top - 0.2 rather than
			// the top - 0.25 used by the notes table.
			tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>
			{
				1.3,
				6.3,
				2.6
			}, new XPoint(9.700000047683716, top - 0.2), this.pdfWrapper.GetGFXLast(), 10.3, "", false);
			// The first three rows are fixed: a label over the amount column, a bold row with the
			// caption (widened to 10.0) and Nettoverdienst, and the column headings.
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(3).text = "Netto-Verdienst";
			tableNeu_NEU.row.Font(this.SmallFont7).borders(8).Y_TextOffset(0.2); 
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Text("Netto-Bezüge/Netto-Abzüge").Width(10.0);
			tableNeu_NEU.get_cell(3).Text(result.Nettoverdienst.toEuroString(0, false)).HAlign(HAlignment.right);
			tableNeu_NEU.row.Font(this.SmallFontBold8).b_bottom(true); 
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Text("Lohnart").b_right(true);
			tableNeu_NEU.get_cell(2).text = "Bezeichnung";
			tableNeu_NEU.get_cell(3).text = "Betrag";
			tableNeu_NEU.row.Font(this.SmallFont7); 
			// Entries with Betrag exactly 0.0 add neither a row nor to sum. Positive amounts get a
			// leading "+", while negative ones are written as toEuroString formats them.
			double sum = 0.0;
			for (int i = 0; i <= result.Nettobezuege.Count - 1; i++)
			{
				NettoBezugIntern bezugElement = result.Nettobezuege[i];
				if (bezugElement.Betrag != 0.0)
				{
					tableNeu_NEU.add_row();
					tableNeu_NEU.get_cell(1).Text(bezugElement.Lohnart).Font(this.SmallFont7);
					tableNeu_NEU.get_cell(2).Text(bezugElement.Bezeichnung).Font(this.SmallFont7);
					if (bezugElement.Betrag < 0.0)
					{
						tableNeu_NEU.get_cell(3).Font(this.SmallFont7).text = bezugElement.Betrag.toEuroString(0, false);
					}
					else
					{
						tableNeu_NEU.get_cell(3).Font(this.SmallFont7).text = "+" + bezugElement.Betrag.toEuroString(0, false);
					}
					sum += bezugElement.Betrag;
				}
			}
			// The sum row depends on the list count, not on the rows added, so a list whose
			// entries are all zero still shows "= + " with zero. For example, entries -50 and +20
			// give sum -30, shown as "= - " followed by 30 formatted through Math.Abs.
			if (result.Nettobezuege.Count != 0)
			{
				tableNeu_NEU.add_row();
				if (sum < 0.0)
				{
					tableNeu_NEU.get_cell(3).Font(this.SmallFontBold8).text = "= - " + Math.Abs(sum).toEuroString(0, false);
				}
				else
				{
					tableNeu_NEU.get_cell(3).Font(this.SmallFontBold8).text = "= + " + sum.toEuroString(0, false);
				}
			}
			tableNeu_NEU.get_column(1).X_TextOffset(0.1);
			tableNeu_NEU.get_column(2).X_TextOffset(0.1);
			tableNeu_NEU.get_column(3).X_TextOffset(-0.1);
			tableNeu_NEU.get_cell(3).borders(8);
			// Pads with empty rows up to a height of 5.5. The bottom borders of row.borders(2) go
			// on only when filler rows were added.
			if (tableNeu_NEU.GetHeight(-1) < 5.5)
			{
				while (tableNeu_NEU.GetHeight(-1) < 5.5)
				{
					tableNeu_NEU.add_row();
				}
				tableNeu_NEU.row.borders(2);
			}
			// Column borders draw the left edge and both sides of the amount column. The following
			// get_cell(column, row) calls set the corners of the first and last rows to close the
			// frame.
			tableNeu_NEU.get_column(1).b_left(true);
			tableNeu_NEU.get_column(3).b_right(true).b_left(true).HAlign(HAlignment.right);
			tableNeu_NEU.get_cell(1, tableNeu_NEU.row_count).b_left(true).b_bottom(true);
			tableNeu_NEU.get_cell(1, 1).b_left(true).b_top(true);
			// The bottom-right corner border is set only when Nettobezuege has entries.
			if (result.Nettobezuege.Count != 0)
			{
				tableNeu_NEU.get_cell(3, tableNeu_NEU.row_count).b_right(true).b_bottom(true);
			}
			tableNeu_NEU.get_cell(2, tableNeu_NEU.row_count).b_bottom(true);
			if (draw)
			{
				tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
			}
			// The height is measured after padding, so once filler rows have been added it is at
			// least 5.5.
			return tableNeu_NEU.GetHeight(-1);
		}
	}
}
