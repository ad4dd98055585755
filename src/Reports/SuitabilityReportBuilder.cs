/*
 * Builds a PDF suitability-check report for one case. The constructor runs the calculator and
 * prepares the PDF wrapper. BuildDocument then adds a portrait page, prints master data from the
 * top border downward, and adds the header, footer and optional cover. current_y is shared state
 * that each printing step advances, so the page is added before the template is printed.
 */
using PdfSharp.Pdf;
using PdfSharp;
using PdfSharp.Drawing.Layout;
using PdfSharp.Drawing;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
  internal sealed class SuitabilityReportBuilder
  {
    private cPDFWrapper_NEU_Derived pdf_wrapper;
    private double current_y;
    private Einstellungen einstellungen;
    private Fall fall;
    private GeeignetheitspruefungRechner rechner;

    //constructors
    internal SuitabilityReportBuilder(Daten _data, Einstellungen _einstellungen)
    {
      fall = _data.Fall;
      einstellungen = _einstellungen;
      rechner = new GeeignetheitspruefungRechner(fall);
      rechner.Berechnen();
      pdf_wrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
      pdf_wrapper.PreparePDF("Beispielberatung AG", "Geeignetheitsprüfung");
    }

    internal DWrapper BuildDocument(geeignetheitspruefung_print_object _po)
    {
      bool cover = _po.is_option_set("Deckblatt");
      // Only a null filename is replaced by the default; an empty string is kept as it is.
      if (_po.Filename == null)
        _po.Filename = _po.DefaultFilename;
      return BuildDocument(cover);
    }
    /// <summary>
    /// Each call adds another page to the same wrapper created in the constructor.
    /// </summary>
    internal DWrapper BuildDocument(bool bCreateCover = true)
    {
      pdf_wrapper.AddPage(PageOrientation.Portrait);

      current_y = PdfConstants.distance_border_top;
      create_page_template();

      current_y += PdfConstants.distance_between_tables;

      HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(bCreateCover,
        "Geeignetheitsprüfung");
      
      pdf_wrapper.CreateHeaderFooterCoverpage(einstellungen, fall, info,
          fall.Familienstand == eFamilienstand.verheiratet ? Assignment.Beide : Assignment.keine, false);

      return pdf_wrapper.getDrawingWrapper();
    }

    private void create_page_template()
    {
      MasterDataPrinter rj = new MasterDataPrinter();
      // fill_page returns the y position where printing ended, and that value replaces current_y.
      // Three of the 34 flags are false.
      current_y = rj.fill_page(fall, einstellungen, pdf_wrapper, current_y, new stammdaten_bools(true,
        true, true, true, true, true, true,
        true, true, true, true, true, true,
        true, true, true, true, true,
        true, true, false, true, true,
        true, false,
        true, true, true, false, true, true, true, 
        true, true), null);
    }
  }
};
