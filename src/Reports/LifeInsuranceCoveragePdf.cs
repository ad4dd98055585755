/*
 * Builds a PDF page with the life insurance coverage-stock asset allocation from a case's data and
 * settings. The constructor copies the stored inputs into a DeckungsstockLV, calls Berechnen on
 * it, and prepares the PDF wrapper. BuildDocument then adds a portrait page, draws the allocation
 * block when that option is set, adds header, footer and cover info, and returns the drawing
 * wrapper. The constructor must therefore run before BuildDocument.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;

namespace Reports
{
	internal sealed class LifeInsuranceCoveragePdf
	{

		private DeckungsstockLV deckungsstock;
		private DeckungsstockLVEingaben eingaben;
		private Fall fall;
		private cPDFWrapper_NEU_Derived wrapper;
		private Einstellungen einstellungen;

		/// <summary>
		/// Vertical cursor on the current page, in PdfConstants units; it is reset to the top
		/// border whenever a page is added.
		/// </summary>
		private double current_height;
		internal LifeInsuranceCoveragePdf(Daten data, Einstellungen settings)
		{
			einstellungen = settings;
			fall = data.Fall;
			deckungsstock = new DeckungsstockLV();
			deckungsstock.Eingaben = data.DeckungsstockLV;
			eingaben = deckungsstock.Eingaben;
			deckungsstock.Berechnen();
			wrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
			wrapper.PreparePDF("VelsaVik GmbH", "Deckungsstock LV");
		}


		internal DrawingWrapper.DWrapper BuildDocument(deckungsstock_lv_print_object printObject)
		{
			bool deckblatt = printObject.is_option_set("Deckblatt");
			bool anlageverteilung = printObject.is_option_set("Anlageverteilung");

			wrapper.AddPage(PdfSharp.PageOrientation.Portrait);

			// The first page starts 0.3 higher than a page added later, which starts exactly at
			// distance_border_top.
			current_height = PdfConstants.distance_border_top - 0.3;

			if (anlageverteilung)
			{
				// The call with false only yields the block's height for this fit test. If the
				// cursor plus that height passes the bottom margin, a fresh page is started before
				// drawing.
				if (current_height + AnlageverteilungBlock.Zeichne(false, eingaben.Anlageverteilung, eingaben.EigeneAnlageverteilung, eingaben.ZeigeEigeneAnlageverteilung, wrapper, einstellungen, new LVCheck(fall), current_height) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
				{
					wrapper.AddPage(PdfSharp.PageOrientation.Portrait);
					current_height = PdfConstants.distance_border_top;
				}
				// The call with true draws the block and advances the cursor by its height plus
				// the table spacing.
				current_height += AnlageverteilungBlock.Zeichne(true, eingaben.Anlageverteilung, eingaben.EigeneAnlageverteilung, eingaben.ZeigeEigeneAnlageverteilung, wrapper, einstellungen, new LVCheck(fall), current_height) + PdfConstants.distance_between_tables + 0;
			}

			string ueberschrift = "Anlageverteilung im Deckungsstock\r\nder deutschen\r\nLebensversicherer";


			// Built after the content pages, passing the Deckblatt option and the heading text.
			DrawingWrapper.HeaderFooterCoverInfo hf_info_cover = new DrawingWrapper.HeaderFooterCoverInfo(deckblatt, ueberschrift);
			wrapper.CreateHeaderFooterCoverpage(einstellungen, fall, hf_info_cover, Assignment.keine, false);


			return wrapper.getDrawingWrapper();
		}

	}
}
