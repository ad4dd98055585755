/*
 * Prints the Privatbilanz as a PDF. The wrapper is created and prepared once in the constructor,
 * so every PrintPages call adds pages to that same document. Each chosen section gets a new page,
 * hands the wrapper to the shared PrivatbilanzSections object and resets its Y to the top margin
 * before drawing. Header, footer, cover and table of contents are added at the end.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.PDFGenerator;
using DrawingWrapper;
using Finanzplaner.FromInterop.Pdf.Common;
using PdfSharp;
using static Finanzplaner.PDFGenerator.PrintHelpers;
using PrivatbilanzStrings = Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung.PrivatbilanzPrintStrings;

namespace Reports
{
	internal sealed class PrivatbilanzPrinter
	{
        private Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdf;
        private double currentY;
        private Fall fall;
        private Einstellungen settings;
        private PrivatBilanz privatBilanz;
        private PrivatbilanzSections sections;
        internal PrivatbilanzPrinter(Daten daten, Einstellungen einstellungen)
	    {
		    this.sections = new PrivatbilanzSections(daten, einstellungen);

		    this.fall = daten.Fall;
		    this.settings = einstellungen;

		    this.privatBilanz = new PrivatBilanz(this.fall);
		    // Inputs are set here so that each section call can read their Zuordnung.
		    this.privatBilanz.Eingaben = daten.PrivatBilanz;

	        this.pdf = new cPDFWrapper_NEU_Derived(this.settings.Optionen, getResourcesAssembly());
	        this.pdf.PreparePDF("Beispielberatung AG", "Privatbilanz");
	    }

		internal DWrapper PrintPages(privatbilanz_print_object printObject)
		{
			this.currentY = PdfConstants.distance_border_top;
			if (printObject.is_option_set(PrivatbilanzStrings.PrivatbilanzInnerStrings._print_privatbilanz_tabelle))
			{
				// Each graphic section starts on its own landscape page, followed by the same
				// wrapper and Y setup.
				this.pdf.AddPage(PageOrientation.Landscape);

				this.sections.SetzeWrapper(this.pdf);
				this.sections.SetzeY(PdfConstants.distance_border_top);

				bool details = printObject.is_option_set(PrivatbilanzStrings.PrivatbilanzInnerStrings._print_privatbilanz_details_str);
				this.sections.ZeichneBilanz(details, this.privatBilanz.Eingaben.Zuordnung);
			}

			if (printObject.is_option_set(PrivatbilanzStrings._print_kreis_diagramm_str))
			{
				this.pdf.AddPage(PageOrientation.Landscape);

				this.sections.SetzeWrapper(this.pdf);
				this.sections.SetzeY(PdfConstants.distance_border_top);

				this.sections.ZeichneTorten(this.privatBilanz.Eingaben.Zuordnung);
			}

			if (printObject.is_option_set(PrivatbilanzStrings._print_diagramm_entwicklung_str))
			{
				this.pdf.AddPage(PageOrientation.Landscape);

				this.sections.SetzeWrapper(this.pdf);
				this.sections.SetzeY(PdfConstants.distance_border_top);

				this.sections.ZeichneDiagramm(this.privatBilanz.Eingaben.Zuordnung, true);
			}

			if (printObject.is_option_set(PrivatbilanzStrings._print_wichtiger_hinweis_str))
			{
				// Unlike the other sections, the notice page is added through sections.wrapper and not
				// in landscape here.
				this.sections.SetzeWrapper(this.pdf);
				this.sections.wrapper.AddPage();
				this.sections.SetzeY(PdfConstants.distance_border_top);
				this.sections.ZeichneHinweis(true, false);
			}

			var deckblatt = printObject.is_option_set("Deckblatt");
			var inhaltsverzeichnis = printObject.is_option_set("Inhaltsverzeichnis");
		        // For one-person cases the header keeps Kunde; only a two-person family status
		        // uses the Zuordnung from the inputs.
		        var zuordnung = Assignment.Kunde;
		        if (this.fall.Familienstand.is2Personen())
		        {
			        zuordnung = this.privatBilanz.Eingaben.Zuordnung;
		        }
		        var headerFooterCoverInfo = new HeaderFooterCoverInfo(deckblatt, inhaltsverzeichnis, "Privatbilanz");
			    
		        // Runs after all section pages have been added, so header, footer and contents can
		        // cover every page.
		        pdf.CreateHeaderFooterCoverpage(settings, fall, headerFooterCoverInfo, zuordnung, false);
			    
			    return this.pdf.getDrawingWrapper();
	    }
    }
}
