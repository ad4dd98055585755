/*
 * Builds the salary comparison tables of the PDF report from the shared report state (settings,
 * caseFile, calculationResult, pdfWrapper, currentY). DrawSalaryResultsTable lays out one label
 * column plus one value column per GehaltsrechnerErgebnis, collects a ComparisonRow for each
 * figure and lets each row write itself into the table. It then adds either conversion totals or a
 * footnote, applies alignment and row colouring, optionally draws, and returns the height.
 * DrawTimeAccountTable only creates a two-column table at currentY and hands the filling to
 * FillTimeAccountTable.
 */
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner;
using Finanzplaner.PDFGenerator;
using DrawingWrapper;

namespace Reports { internal sealed partial class SalaryReportWriter
	{

		/// <summary>
		/// Returns the table height, so with draw false the table is still built and measured
		/// without being drawn. description is not used in this method. Results are read by index
		/// and at most five are supported.
		/// </summary>
		private double DrawSalaryResultsTable(List<GehaltsrechnerErgebnis> results, string title, string footnote, string description=null, bool draw=true, bool showConversion=false)
		{
			// count picks the column layout and also decides, in every row below, which result
			// slots get a real value and which get 0.
			int count  = results.Count;
            List<double> widths;
			// The first width is the label column and each further width is one result column. For
			// counts 1 to 4 the widths add up to 16.5, e.g. 3 results: 7.5 + 3 + 3 + 3. From 4
			// results on, the label column narrows from 7.5 to 4.9. Zero or more than five results
			// throw.
			switch (count)
			{
				case 1: widths = new List<double> { 7.5, 9 }; break;
				case 2: widths = new List<double> { 7.5, 4.5, 4.5 }; break;
				case 3: widths = new List<double> { 7.5, 3, 3, 3, }; break;
				case 4: widths = new List<double> { 4.9, 2.9, 2.9, 2.9, 2.9, }; break;
				case 5: widths = new List<double> { 4.9, 2.45, 2.45, 2.45, 2.45, 2.45, }; break;
				default:
					throw new Exception("Kann nur 1 bis 4 Gehaltsrechnerergebnisse in eine Tabelle kloppen");
			}

			// The table starts at the left border at the current vertical position. Its title has
			// the forecast date appended as full month name and year, formatted with the current
			// culture.
			TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),widths, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(),
                    PdfConstants.table_width,
                    $"{title} per {caseFile.Prognosedatum.ToString("MMMM yyyy")}"
                );
            // A near-zero-height first row acts as a thin spacer above the header.
            table.add_row();
			table.row_height = 0.02d;
			table.add_row();
			// Header row in bold 9 pt: cell 1 stays empty for the label column, and cells 2 to 6
			// get the description of results 0 to 4.
			table.row.Font(new XFont("Arial", 9, XFontStyle.Bold)).borders(8);
            table.get_cell(2).text = results[0].Beschreibung;
            if (count > 1)
            {
                table.get_cell(3).text = results[1].Beschreibung;
                if (count > 2)
                {
                    table.get_cell(4).text = results[2].Beschreibung;
                    if (count > 3)
                    {
                        table.get_cell(5).text = results[3].Beschreibung;
                        if (count > 4)
                        {
                            table.get_cell(6).text = results[4].Beschreibung;
                        }
                    }
                }
            }
			table.add_row();
			// Text fills the row in 7 pt; cell 1 is then cleared, so the note only stays under the
			// result columns.
			table.row.Text("allgemeine LohnSt-Tab.").Font(new XFont("Arial", 7, XFontStyle.Regular));
            table.get_cell(1).text = "";
			table.row.borders(2);
			// Each ComparisonRow takes a label, five values and three flags that are passed
			// through unchanged. Slots past count are set to 0, and count is also handed to AddTo
			// later.
			var rows = new List<ComparisonRow>();
            rows.Add(new ComparisonRow("Monatliches Bruttogehalt", results[0].GesamtBrutto, count > 1 ? results[1].GesamtBrutto : 0, count > 2 ? results[2].GesamtBrutto : 0, count > 3 ? results[3].GesamtBrutto : 0, count > 4 ? results[4].GesamtBrutto : 0, true, false, false));
			rows.Add(new ComparisonRow("VWL Arbeitgeber", results[0].VWL_AG, count > 1 ? results[1].VWL_AG : 0, count > 2 ? results[2].VWL_AG : 0, count > 3 ? results[3].VWL_AG : 0, count > 4 ? results[4].VWL_AG : 0, false, false, true));
			rows.Add(new ComparisonRow("bAV-Beitrag Arbeitnehmer", results[0].bAVBeitragAN, count > 1 ? results[1].bAVBeitragAN : 0, count > 2 ? results[2].bAVBeitragAN : 0, count > 3 ? results[3].bAVBeitragAN : 0, count > 4 ? results[4].bAVBeitragAN : 0, false, false, true));
			rows.Add(new ComparisonRow("bAV-Beitrag Arbeitgeber", results[0].bAVBeitragAG, count > 1 ? results[1].bAVBeitragAG : 0, count > 2 ? results[2].bAVBeitragAG : 0, count > 3 ? results[3].bAVBeitragAG : 0, count > 4 ? results[4].bAVBeitragAG : 0, false, false, true));
			rows.Add(new ComparisonRow("Beitrag Zeitwertkonto", results[0].BeitragArbeitszeitwertkonto, count > 1 ? results[1].BeitragArbeitszeitwertkonto : 0, count > 2 ? results[2].BeitragArbeitszeitwertkonto : 0, count > 3 ? results[3].BeitragArbeitszeitwertkonto : 0, count > 4 ? results[4].BeitragArbeitszeitwertkonto : 0, false, false, true));
			rows.Add(new ComparisonRow("Steuerpflichtiges Bruttogehalt", results[0].SteuerpflichtigesBruttogehalt, count > 1 ? results[1].SteuerpflichtigesBruttogehalt : 0, count > 2 ? results[2].SteuerpflichtigesBruttogehalt : 0, count > 3 ? results[3].SteuerpflichtigesBruttogehalt : 0, count > 4 ? results[4].SteuerpflichtigesBruttogehalt : 0, true, false, false));
			// With more than three results the label column is only 4.9 wide, so the shorter label
			// is used.
			rows.Add(new ComparisonRow(count > 3 ? "SV-Pflichtiges Bruttogehalt" : "Sozialversicherungspflichtiges Bruttogehalt", results[0].SVPflichtigesBruttogehalt, count > 1 ? results[1].SVPflichtigesBruttogehalt : 0, count > 2 ? results[2].SVPflichtigesBruttogehalt : 0, count > 3 ? results[3].SVPflichtigesBruttogehalt : 0, count > 4 ? results[4].SVPflichtigesBruttogehalt : 0, true, false, false));
			rows.Add(new ComparisonRow("Lohnsteuer", results[0].Lohnsteuer, count > 1 ? results[1].Lohnsteuer : 0, count > 2 ? results[2].Lohnsteuer : 0, count > 3 ? results[3].Lohnsteuer : 0, count > 4 ? results[4].Lohnsteuer : 0, false, true, true));
			rows.Add(new ComparisonRow("Solidaritätszuschlag", results[0].Solidaritaetszuschlag, count > 1 ? results[1].Solidaritaetszuschlag : 0, count > 2 ? results[2].Solidaritaetszuschlag : 0, count > 3 ? results[3].Solidaritaetszuschlag : 0, count > 4 ? results[4].Solidaritaetszuschlag : 0, false, true, true));
			rows.Add(new ComparisonRow("Kirchensteuer", results[0].Kirchensteuer, count > 1 ? results[1].Kirchensteuer : 0, count > 2 ? results[2].Kirchensteuer : 0, count > 3 ? results[3].Kirchensteuer : 0, count > 4 ? results[4].Kirchensteuer : 0, false, true, true));
			rows.Add(new ComparisonRow("Steuerrechtliche Abzüge", results[0].steuerrechtliche_Abzuege, count > 1 ? results[1].steuerrechtliche_Abzuege : 0, count > 2 ? results[2].steuerrechtliche_Abzuege : 0, count > 3 ? results[3].steuerrechtliche_Abzuege : 0, count > 4 ? results[4].steuerrechtliche_Abzuege : 0, false, false, true));
			rows.Add(new ComparisonRow("Rentenversicherung", results[0].RV_Beitrag, count > 1 ? results[1].RV_Beitrag : 0, count > 2 ? results[2].RV_Beitrag : 0, count > 3 ? results[3].RV_Beitrag : 0, count > 4 ? results[4].RV_Beitrag : 0, false, true, true));
			rows.Add(new ComparisonRow("Krankenversicherung", results[0].KV_Beitrag, count > 1 ? results[1].KV_Beitrag : 0, count > 2 ? results[2].KV_Beitrag : 0, count > 3 ? results[3].KV_Beitrag : 0, count > 4 ? results[4].KV_Beitrag : 0, false, true, true));
			rows.Add(new ComparisonRow("Pflegeversicherung", results[0].PV_Beitrag, count > 1 ? results[1].PV_Beitrag : 0, count > 2 ? results[2].PV_Beitrag : 0, count > 3 ? results[3].PV_Beitrag : 0, count > 4 ? results[4].PV_Beitrag : 0, false, true, true));
			rows.Add(new ComparisonRow("Arbeitslosenversicherung", results[0].AV_Beitrag, count > 1 ? results[1].AV_Beitrag : 0, count > 2 ? results[2].AV_Beitrag : 0, count > 3 ? results[3].AV_Beitrag : 0, count > 4 ? results[4].AV_Beitrag : 0, false, true, true));
			rows.Add(new ComparisonRow("SV-rechtliche Abzüge", results[0].SV_rechtliche_Abzuege, count > 1 ? results[1].SV_rechtliche_Abzuege : 0, count > 2 ? results[2].SV_rechtliche_Abzuege : 0, count > 3 ? results[3].SV_rechtliche_Abzuege : 0, count > 4 ? results[4].SV_rechtliche_Abzuege : 0, false, false, true));
			rows.Add(new ComparisonRow("Summe Abzüge", results[0].Summe_Abzuege_gesamt, count > 1 ? results[1].Summe_Abzuege_gesamt : 0, count > 2 ? results[2].Summe_Abzuege_gesamt : 0, count > 3 ? results[3].Summe_Abzuege_gesamt : 0, count > 4 ? results[4].Summe_Abzuege_gesamt : 0, false, false, true));
			rows.Add(new ComparisonRow("Netto-Verdienst", results[0].Nettoverdienst, count > 1 ? results[1].Nettoverdienst : 0, count > 2 ? results[2].Nettoverdienst : 0, count > 3 ? results[3].Nettoverdienst : 0, count > 4 ? results[4].Nettoverdienst : 0, false, false, false
				));
			rows.Add(new ComparisonRow("+ Netto-Bezüge / - Netto-Abzüge", results[0].NettoBezuegeAbzuege, count > 1 ? results[1].NettoBezuegeAbzuege : 0, count > 2 ? results[2].NettoBezuegeAbzuege : 0, count > 3 ? results[3].NettoBezuegeAbzuege : 0, count > 4 ? results[4].NettoBezuegeAbzuege : 0, false, false, true));
			rows.Add(new ComparisonRow("Auszahlungsbetrag", results[0].Auszahlungsbetrag, count > 1 ? results[1].Auszahlungsbetrag : 0, count > 2 ? results[2].Auszahlungsbetrag : 0, count > 3 ? results[3].Auszahlungsbetrag : 0, count > 4 ? results[4].Auszahlungsbetrag : 0, true, false, false));
			// The PKV and Sachbezüge rows appear only when at least one result has a non-zero
			// value. For example, if only the second of two results has SummePKV 120, the row is
			// shown and the first column reads 0.
			bool PKVHatWert = false;
			bool SachbezuegeHaben = false;
			foreach (GehaltsrechnerErgebnis item in results)
			{
				if (item.SummePKV != 0)
				{
					PKVHatWert = true;
				}
				if (item.Sachbezuege != 0)
				{
					SachbezuegeHaben = true;
				}
			}
			// Netto nach Abzügen is added only together with at least one of the two optional rows
			// above it.
			if (PKVHatWert || SachbezuegeHaben)
			{
				if (PKVHatWert)
				{
					rows.Add(new ComparisonRow("Summe PKV", results[0].SummePKV, count > 1 ? results[1].SummePKV : 0, count > 2 ? results[2].SummePKV : 0, count > 3 ? results[3].SummePKV : 0, count > 4 ? results[4].SummePKV : 0, false, false, false));
				}
				if (SachbezuegeHaben)
				{
					rows.Add(new ComparisonRow("Sachbezüge", results[0].Sachbezuege, count > 1 ? results[1].Sachbezuege : 0, count > 2 ? results[2].Sachbezuege : 0, count > 3 ? results[3].Sachbezuege : 0, count > 4 ? results[4].Sachbezuege : 0, false, false, false));
				}
				rows.Add(new ComparisonRow("Netto nach Abzügen", results[0].NettoNachPKV, count > 1 ? results[1].NettoNachPKV : 0, count > 2 ? results[2].NettoNachPKV : 0, count > 3 ? results[3].NettoNachPKV : 0, count > 4 ? results[4].NettoNachPKV : 0, false, false, false));
			}
			// Rows are written in list order, so the order of the Add calls above is the printed
			// order.
			rows.ForEach(row => row.AddTo(count, PdfConstants.bold_font, table));
            // table.row is the last row written here, so top and bottom borders close off the
            // figures block.
            table.row.Set_Border_TB();
            table.add_row();
            // The first new row is an empty spacer. The second holds either the conversion totals
            // or the footnote.
            table.add_row();
			// Conversion values start in cell 3, under the second result, and cell 2 under the
			// first result stays empty. Variants A, B and C fill cells 3, 4 and 5 as count allows,
			// and count above 4 throws.
			if (showConversion)
			{
                table.get_cell(1).text = "Gesamtbeitrag";
                table.get_cell(3).text = calculationResult.neue_Bav_A.UmwandlungsbetragGesamt.toEuroString(default(eStringFormatZero), false);
                if (count > 2)
				{
                    table.get_cell(4).text = calculationResult.neue_Bav_B.UmwandlungsbetragGesamt.toEuroString(default(eStringFormatZero), false);
					if (count > 3)
					{
                        table.get_cell(5).text = calculationResult.neue_Bav_C.UmwandlungsbetragGesamt.toEuroString(default(eStringFormatZero), false);
                        if (count > 4)
						{
							throw new Exception("4 Variantenberechnungen nicht vorhanden");
						}
					}
				}
				table.row.Font(PdfConstants.bold_font);
                // A second row repeats the same A/B/C layout for the net cost or surplus of each
                // new bAV variant.
                table.add_row();
                table.get_cell(1).text = "Nettoaufwand / -überschuss";
                table.get_cell(3).text = calculationResult.neue_Bav_A.Nettoaufwand_fuer_neue_bAV.toEuroString(default(eStringFormatZero), false);
				if (count > 2)
				{
                    table.get_cell(4).text = calculationResult.neue_Bav_B.Nettoaufwand_fuer_neue_bAV.toEuroString(default(eStringFormatZero), false);
					if (count > 3)
					{
                        table.get_cell(5).text = calculationResult.neue_Bav_C.Nettoaufwand_fuer_neue_bAV.toEuroString(default(eStringFormatZero), false);
                        if (count > 4)
						{
							throw new Exception("4 Variantenberechnungen nicht vorhanden");
						}
					}
				}
				table.row.Font(PdfConstants.bold_font);
			}
            else
            {
                // The footnote cell gets the full table width so the text can run across all
                // columns.
                table.get_cell(1).Text(footnote).Width(PdfConstants.table_width);
            }
            // Every cell is right-aligned first, and then the label column is set back to left, so
            // the order of these two calls matters.
            table.all.HAlign(HAlignment.Right);
            table.get_column(1).HAlign(HAlignment.Left);
            // The odd-row colour depends on UseBlueTheme. Colouring runs after all rows exist, so
            // the spacer and footnote rows take part in it.
            pdfWrapper.AlternateTableColors(table, XColors.White, settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor, 3, 3, 1);
			// RedIfNeg is applied to every cell of the table.
			pdfWrapper.RedIfNeg(table.all);
            if (draw)
            {
                // Drawing uses the same wrapper options derived from settings.Optionen as the
                // constructor.
                table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            // The height is measured even when nothing was drawn.
            return table.GetHeight(-1);
		}
		/// <summary>
		/// The two flags and the outline are not used here and are passed on unchanged to
		/// FillTimeAccountTable, which also returns the height.
		/// </summary>
		private double DrawTimeAccountTable(bool firstOption, bool secondOption, OutlineContainer outline)
		{
			TableNeu_NEU table;
			// The columns are 11 and 5.5 wide, 16.5 in total like the salary table. The title is
			// GetTimeAccountTitle() followed by "Zeitwertkonto".
			table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { 11.0d, 5.5 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(),
				PdfConstants.table_width,
				$"{GetTimeAccountTitle()} Zeitwertkonto"
				);
			// The filler gets the table along with the report's input, person, wrapper, result and
			// settings objects.
			return FillTimeAccountTable(table, calculatorInput, person, pdfWrapper, calculationResult, outline, settings, firstOption, secondOption);
		}
}}
