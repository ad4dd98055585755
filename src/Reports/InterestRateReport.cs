/*
 * Builds a portrait PDF page comparing two loan offers with different fixed-rate periods. The
 * constructor hands the case's inputs to a Zinswaage, runs its calculation and prepares the PDF
 * wrapper. CreateDocument then adds a page and stacks two tables. The shared vpos field is the
 * running top edge: each table reads it for its origin, and the caller advances it by the height
 * the table returns. Header, footer and cover are added after the tables, and the drawing wrapper
 * is returned.
 */
namespace Reports
{
	using System.Collections.Generic;
	using PdfSharp;
	using PdfSharp.Drawing;
	using PdfSharp.Pdf;
	using DrawingWrapper;
	using Finanzplaner.FromInterop.Pdf.Common;
	using Finanzplaner.PdfSharp;
	using Finanzplaner.PDFGenerator;
	using Finanzplaner.Rechner;
	using Finanzplaner.Data;

	using static Finanzplaner.Extensions;
	using static Finanzplaner.PDFGenerator.PrintHelpers;
	using static Finanzplaner.PDFGenerator.PdfConstants;

	/// <summary>
	/// Zinswaage
	/// </summary>
	internal sealed class InterestRateReport
	{
		#region >>>   vars   <<<

		private cPDFWrapper_NEU_Derived pdfWrapper;
		private Zinswaage zinswaage;
		private ZinswaageEingaben eingaben;
		private Einstellungen settings;
		private Finanzplaner.Kundenverwaltung.Fall fall;

		private double vpos;

		#endregion
		
		#region >>>   Konstruktoren   <<<
		
		internal InterestRateReport(Daten daten, Einstellungen settings)
		{
			fall = daten.Fall;
			
			zinswaage = new Zinswaage();
			zinswaage.Eingaben = daten.Zinswaage;
			eingaben = zinswaage.Eingaben;
			// Berechnen runs once here, before any table is built, so Rate1, the Restschuld
			// values, Tilgungsvorsprung and Fazit are ready when Table1 reads them.
			zinswaage.Berechnen();

			this.settings = settings;
			
			pdfWrapper = new cPDFWrapper_NEU_Derived(this.settings.Optionen, getResourcesAssembly());
			
			// The wrapper is prepared here, so CreateDocument only adds a page to an already
			// prepared document.
			pdfWrapper.PreparePDF("Beispielberatung AG", "Zinswaage");
		}
		#endregion

		#region >>>   Funktionen   <<<
		internal DWrapper Render(zinswaage_print_object o)
		{
			return CreateDocument();
		}
		
		/// <summary>
		/// create a new page and fill it with data
		/// </summary>
		internal DWrapper CreateDocument()
		{
			//add page
			pdfWrapper.AddPage(PageOrientation.Portrait);
			
			//initial position
			vpos = distance_border_top;

			// Order matters because Table2 reads vpos for its origin. Table2 starts at
			// distance_border_top plus Table1's height plus distance_between_tables.
			vpos += Table1();
			vpos += distance_between_tables;
			vpos += Table2();
			
			HeaderFooterCoverInfo coverInfo = new HeaderFooterCoverInfo( false, "");

			// Runs after both tables, so header and footer go onto the page that already holds
			// them.
			pdfWrapper.CreateHeaderFooterCoverpage(settings, fall, coverInfo);
			
			return pdfWrapper.getDrawingWrapper();
		}

		/// <summary>
		/// With draw false, the table is filled and measured without adding an outline entry or
		/// drawing. Cell indices are 1-based: 1 is the label, 2 is Variante 1 and 3 is Variante 2.
		/// </summary>
		private double Table1(bool draw = true)
		{
			TableNeu_NEU t1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double>() { 4, 6, 6 },
				new XPoint(distance_border_left, vpos),
				pdfWrapper.GetGFXLast(),
				table_width,
				"Zinswaage (Darlehen: " + eingaben.Darlehen.toEuroString() + ")");
			
			if (draw)
			{
				pdfWrapper.add_outline(t1.headline);
			}
			
			//"Variante 1", "Variante 2"
			t1.add_row();
			t1.get_cell(2).text = "Variante 1";
			t1.get_cell(3).text = "Variante 2";
			t1.row.Font(bold_font);
			
			//"Angebot - längere ...", "Angebot - kürzere ..."
			t1.add_row();
			t1.get_cell(2).text = "Angebot - längere Zinsbindung";
			t1.get_cell(3).text = "Angebot - kürzere Zinsbindung";
			t1.row.Font(bold_font);

			//"Dauer der Sollzinsbindung"
			t1.add_row();
			t1.get_cell(1).text = "Dauer der Sollzinsbindung";
			t1.get_cell(2).text = eingaben.Dauer_der_Sollzinsbindung1.ToString();
			t1.get_cell(3).text = eingaben.Dauer_der_Sollzinsbindung2.ToString();

			//"Sollzinssatz"
			t1.add_row();
			t1.get_cell(1).text = "Sollzinssatz";
			t1.get_cell(2).text = eingaben.SollZinssatz1.toProzentString();
			t1.get_cell(3).text = eingaben.SollZinssatz2.toProzentString();

			//"anfängliche Tilgung in %"
			t1.add_row();
			t1.get_cell(1).text = "anfängliche Tilgung in %";
			t1.get_cell(2).text = eingaben.TilgungSatz1.toProzentString();
			// Unlike the first variant, the second variant's rate comes from the calculation, not
			// from the inputs.
			t1.get_cell(3).text = zinswaage.TilgungSatz2.toProzentString();

			//"mtl. Rate"
			t1.add_row();
			t1.get_cell(1).text = "mtl. Rate";
			t1.get_cell(2).text = zinswaage.Rate1.toEuroString();
			t1.get_cell(3).text = zinswaage.Rate2.toEuroString();

			t1.add_row();
			// The row label is computed by the calculation, and column 3 shows Restschuld12.
			t1.get_cell(1).text = zinswaage.BeschriftungRestschuld2;
			t1.get_cell(2).text = zinswaage.Restschuld2.toEuroString();
			t1.get_cell(3).text = zinswaage.Restschuld12.toEuroString();

			//"Tilgungsvorsprung"
			t1.add_row();
			t1.get_cell(1).text = "Tilgungsvorsprung";
			// Only the second variant's column is filled; the first stays blank.
			t1.get_cell(3).text = zinswaage.Tilgungsvorsprung.toEuroString();

			//"maximaler ..."
			t1.add_row();
			t1.get_cell(1).text = "maximaler Sollzinssatz";
			// Shown with the four-place percent format, unlike the other rates.
			t1.get_cell(3).text = zinswaage.NeuerSollzinssatz.toProzentString4();
			t1.row.Font(bold_font);

			t1.add_row();
			t1.get_cell(1).text = zinswaage.BeschriftungRestschuld1;
			t1.get_cell(2).text = zinswaage.Restschuld1.toEuroString();
			// The same value goes into both variant columns.
			t1.get_cell(3).text = zinswaage.Restschuld1.toEuroString();

			t1.add_row();
			// The first of these two rows stays empty as a spacer, and the conclusion text goes
			// into column 1 of the second.
			t1.add_row();
			t1.get_cell(1).text = zinswaage.Fazit;
			t1.get_column(1).Width(16.0);
			t1.get_column(2).HAlign(HAlignment.Center);
			t1.get_column(3).HAlign(HAlignment.Center);
			
			if (draw)
			{
				t1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
			}
			
			// Returned whether or not the table was drawn, so CreateDocument can advance vpos.
			return t1.GetHeight();
		}
		#endregion
		
		/// <summary>
		/// Hinweis
		/// </summary>
		private double Table2(bool draw = true)
		{
			// A single 16.5-wide column holds the disclaimer in one row.
			TableNeu_NEU t1 = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
				new List<double>() { 16.5 },
				new XPoint(distance_border_left, vpos),
				pdfWrapper.GetGFXLast(),
				table_width,
				"Wichtiger Hinweis");
			
			if (draw)
			{
				pdfWrapper.add_outline(t1.headline);
			}
						
			t1.add_row();
			t1.get_cell(1).text = "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte " +
				"Darstellungen. " +
				"Die Berechnungen erfolgen ohne Gewähr.";
			
			if (draw)
			{
				t1.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
			}
			
			return t1.GetHeight();
		}
	}
}
