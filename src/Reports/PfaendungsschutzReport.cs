/*
 * Produces a one-page pension garnishment protection report. The constructor sets up the PDF
 * wrapper. Build adds a portrait page, then DrawContent draws a bar chart of protected assets by
 * age, followed by a table quoting the statute sections. Build then adds the header, footer and,
 * when the "Deckblatt" option is set, a cover page, and returns the drawing wrapper.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using PdfSharp;
using PdfSharp.Drawing;
using System.Collections.Generic;

namespace Reports
{
	internal sealed class PfaendungsschutzReport
	{
		private cPDFWrapper_NEU_Derived pdf;
		private double yPosition;
		private Einstellungen settings;
		private Fall fall;
		internal PfaendungsschutzReport(Daten daten, Einstellungen settings)
		{
			this.fall = daten.Fall;
			this.settings = settings;
			this.pdf = new cPDFWrapper_NEU_Derived(this.settings.Optionen, PrintHelpers.getResourcesAssembly());
			this.pdf.PreparePDF("VelsaVik GmbH", "Pfändungsschutz");
		}

		/// <summary>
		/// The cover page flag is read from the print object before anything is drawn. The header
		/// and footer are only added after the content is drawn.
		/// </summary>
		internal DrawingWrapper.DWrapper Build(pfaendungsschutz_print_object printObject)
		{
			bool flag = printObject.is_option_set("Deckblatt");
			this.yPosition = PdfConstants.distance_border_top;
			this.pdf.AddPage(PageOrientation.Portrait);
			this.yPosition = PdfConstants.distance_border_top;
			this.DrawContent();
			HeaderFooterCoverInfo coverpage_info = new HeaderFooterCoverInfo(flag, "Pfändungsschutz");
			this.pdf.CreateHeaderFooterCoverpage(this.settings, this.fall, coverpage_info, Assignment.keine, false);
			return this.pdf.getDrawingWrapper();
		}

		private void DrawContent()
		{
			PfaendungsschutzRenten pfaendungsschutzRenten = new PfaendungsschutzRenten();
			ChartData chartData = new ChartData();
			BarLine barLine = new BarLine(XColors.Blue, "text");
			// Each detail entry becomes one bar whose value is its Schonvermoegen, labelled with
			// its age on the x axis.
			using (List<PfaendungsschutzRentenDetail>.Enumerator enumerator = pfaendungsschutzRenten.Liste.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					PfaendungsschutzRentenDetail current = enumerator.Current;
					Bar item = new Bar(current.Schonvermoegen, null, null);
					barLine.Add(item);
					chartData.AddXLabel(current.Alter.ToString());
				}
			}
			chartData.AddBarLine(barLine);
			// The chart fills x 3.8 to 18.5 and stands 5.0 high below the current Y.
			XRect xRect = new XRect(new XPoint(3.8, this.yPosition), new XPoint(18.5, this.yPosition + 5.0));
			BarChart_ALT bc_alt = new BarChart_ALT(this.settings, this.pdf.GetGFXLast(), xRect, chartData, "Pfändungsschutz bei Altersrenten (§ 851c ZPO)", false, 0.0);
			bc_alt.Draw();
			// The table is placed at a fixed Y of 11.0 rather than at yPosition. Its two columns
			// hold a narrow 0.5 numbering column and a 16.0 text column.
			TableNeu_NEU tableNeu_NEU = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double>
			{
				0.5,
				16.0
			}, new XPoint(PdfConstants.distance_border_left, 11.0), this.pdf, PdfConstants.table_width, "Gesetzestext", true, false);
			tableNeu_NEU.add_row();
			// Headings and paragraph rows widen cell 1 to 17.1 so the text runs across the row
			// instead of being squeezed into the numbering column.
			tableNeu_NEU.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "§ 851c Pfändungsschutz bei Altersrenten";
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Width(17.1).text = pfaendungsschutzRenten.Hinweis1;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = "1.";
			tableNeu_NEU.get_cell(2).text = pfaendungsschutzRenten.Hinweis11;
			// Vertical centring is set only on this row.
			tableNeu_NEU.row.VAlign(VAlignment.Center);
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = "2.";
			tableNeu_NEU.get_cell(2).text = pfaendungsschutzRenten.Hinweis12;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = "3.";
			tableNeu_NEU.get_cell(2).text = pfaendungsschutzRenten.Hinweis13;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = "4.";
			tableNeu_NEU.get_cell(2).text = pfaendungsschutzRenten.Hinweis14;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Width(17.1).text = pfaendungsschutzRenten.Hinweis2;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = "1.";
			tableNeu_NEU.get_cell(2).text = pfaendungsschutzRenten.Hinweis21;
			tableNeu_NEU.add_row();
			// Sub-points a) and b) leave the number column empty, so they sit indented under item
			// 1.
			tableNeu_NEU.get_cell(2).text = "a) " + pfaendungsschutzRenten.Hinweis21a;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(2).text = "b) " + pfaendungsschutzRenten.Hinweis21b;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).text = "2.";
			tableNeu_NEU.get_cell(2).text = pfaendungsschutzRenten.Hinweis22;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Width(17.1).text = pfaendungsschutzRenten.Hinweis2b;
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Width(17.1).text = pfaendungsschutzRenten.Hinweis3;
			tableNeu_NEU.add_row();
			// The second add_row leaves an empty row as spacing before the § 851d section.
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "§ 851d Pfändungsschutz bei steuerlich gefördertem Altersvorsorgevermögen";
			tableNeu_NEU.add_row();
			tableNeu_NEU.get_cell(1).Width(17.1).text = pfaendungsschutzRenten.Hinweis4;
			tableNeu_NEU.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
		}
	}
}
