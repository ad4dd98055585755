/*
 * Builds a PDF report that compares income, taxes and social contributions between two years for
 * one client case. The constructor runs the tax relief calculation once and keeps its result.
 * CreateDocument then creates a new PDF wrapper, can add a master-data page, and adds a page
 * holding the result table and the notes table. Last it adds header, footer and an optional cover,
 * and returns the drawing wrapper. Both draw methods read _currentY and _pdf, so they only work
 * after CreateDocument has set them.
 */
using System;
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner.Steuerentlastungen;
using PdfSharp.Drawing;

namespace Reports
{
  internal sealed class TaxReliefPrinter
  {
    /// <summary>
    /// Vertical position where the next table starts; CreateDocument resets it to the top border
    /// for each new page.
    /// </summary>
    private double _currentY;
    /// <summary>
    /// Fixed at construction from the case's marital status, so later changes to the case do not
    /// affect the printout.
    /// </summary>
    private bool _verheiratet;
    private Finanzplaner.Kundenverwaltung.Fall _fall;
    private Finanzplaner.Kundenverwaltung.Erwachsener _kunde;
    private Finanzplaner.Kundenverwaltung.Erwachsener _partner;
    /// <summary>
    /// Created anew by every CreateDocument call, so each call yields a separate document; the draw
    /// methods draw on its last graphics surface.
    /// </summary>
    private cPDFWrapper_NEU_Derived _pdf;
    /// <summary>
    /// Computed once in the constructor, so repeated CreateDocument calls print the same figures.
    /// </summary>
    private SteuerentlastungsRechnerErgebnis _ergebnis;
    private Einstellungen _arbeitskopie;

    internal TaxReliefPrinter(Daten pModell, Einstellungen pArbeitskopie)
    {
      this._arbeitskopie = pArbeitskopie;
      this._fall = pModell.Fall;
      this._kunde = this._fall.Kunde;
      this._partner = this._fall.Partner;
      this._verheiratet = this._fall.Familienstand == eFamilienstand.verheiratet;
      // Berechnen must run before Ergebnis is read; any exception it throws surfaces when the
      // printer is constructed.
      SteuerentlastungsRechner steuerentlastungsRechner = new SteuerentlastungsRechner(this._fall);
      steuerentlastungsRechner.Berechnen();
      this._ergebnis = steuerentlastungsRechner.Ergebnis;
    }

    /// <summary>
    /// Maps the two named options of the print object onto the bool overload; an option that is not
    /// set becomes false.
    /// </summary>
    internal DWrapper CreateDocument(steuerentlastungs_print_object pPrintobject)
    {
      bool deckblatt = pPrintobject.is_option_set("Deckblatt");
      bool stammdaten = pPrintobject.is_option_set("Stammdaten");
      return this.CreateDocument(deckblatt, stammdaten);
    }

    internal DWrapper CreateDocument(bool pDeckblatt = true, bool pStammdaten = true)
    {
      this._currentY = PdfConstants.distance_border_top;
      this._pdf = new cPDFWrapper_NEU_Derived(this._arbeitskopie.Optionen, PrintHelpers.getResourcesAssembly());
      this._pdf.PreparePDF("VelsaVik GmbH", "Steuerentlastungsrechner");
      this._pdf.AddPage();
      // fill_page returns the Y position after the master data, but the value is discarded when
      // the next page starts.
      if (pStammdaten)
        this._currentY = new MasterDataPrinter().fill_page(this._fall, this._arbeitskopie, this._pdf, PdfConstants.distance_border_top, new stammdaten_bools(true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, false, true, true, true, false, true, true, true, false, true, true, true, true, true), null);
      // The result table always starts on a fresh page, so it never shares a page with the master
      // data.
      this._pdf.AddPage();
      this._currentY = PdfConstants.distance_border_top;
      // The table's height plus the standard gap gives the start of the notes table, which reads
      // _currentY when it is built. Example: top border t and table height h put the notes at t +
      // h + distance_between_tables.
      this._currentY += this.drawDarstellung() + PdfConstants.distance_between_tables;
      // Its returned height is ignored because nothing is placed below the notes.
      this.drawGrafische_DarstellungII();
      string pInfoText = Environment.NewLine + Environment.NewLine + "Steuerentlastung";
      // Only eFamilienstand.verheiratet selects Assignment.Beide; every other marital status uses
      // Assignment.keine.
      Assignment pZuordnung = this._verheiratet ? Assignment.Beide : Assignment.keine;
      HeaderFooterCoverInfo pHeaderFooterInfo = new HeaderFooterCoverInfo(pDeckblatt, pInfoText);
      // Runs only after all content pages exist, taking the cover flag and the info text built
      // above.
      this._pdf.CreateHeaderFooterCoverpage(this._arbeitskopie, this._fall, pHeaderFooterInfo, pZuordnung, false);
      return this._pdf.getDrawingWrapper();
    }

    private double drawDarstellung(bool pDrawOnPage = true)
    {
      // One label column (7.5) and three value columns (3.0 each) for the earlier year, the later
      // year and the difference. In the header row the label cell stays empty.
      TableNeu_NEU T = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this._arbeitskopie.Optionen), new List<double>() { 7.5, 3.0, 3.0, 3.0 }, new XPoint(PdfConstants.distance_border_left, this._currentY), this._pdf.GetGFXLast(), PdfConstants.table_width, "Ergebnis");
      T.add_row();
      // get_cell addresses a column of the row most recently added by add_row.
      T.get_cell(2).text = SteuerentlastungsRechner.JahrVorher.ToString();
      T.get_cell(3).text = SteuerentlastungsRechner.JahrNachher.ToString();
      T.get_cell(4).text = "Differenz";
      T.add_row();
      T.get_cell(1).text = "Jahres-Bruttoeinkommen";
      T.get_cell(2).text = this._ergebnis.Jahr1.JahresbruttoEinkommen.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.JahresbruttoEinkommen.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.JahresbruttoEinkommen.toEuroString();
      T.add_row();
      T.get_cell(1).text = "zu versteuerndes Jahreseinkommen";
      T.get_cell(2).text = this._ergebnis.Jahr1.zvE.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.zvE.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.zvE.toEuroString();
      T.add_row();
      T.get_cell(1).text = "Einkommensteuer";
      T.get_cell(2).text = this._ergebnis.Jahr1.EkSt.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.EkSt.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.EkSt.toEuroString();
      T.add_row();
      T.get_cell(1).text = "Solidaritätszuschlag";
      T.get_cell(2).text = this._ergebnis.Jahr1.Soli.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.Soli.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.Soli.toEuroString();
      T.add_row();
      T.get_cell(1).text = "Kirchensteuer";
      T.get_cell(2).text = this._ergebnis.Jahr1.KiSt.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.KiSt.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.KiSt.toEuroString();
      T.add_row();
      T.get_cell(1).text = "Steuern gesamt";
      T.get_cell(2).text = this._ergebnis.Jahr1.SteuerGesamt.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.SteuerGesamt.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.SteuerGesamt.toEuroString();
      T.add_row();
      T.get_cell(1).text = "Sozialabgaben (innerhalb der BBG zu RV, KV, Pflege, ALV)";
      T.get_cell(2).text = this._ergebnis.Jahr1.SVAbgaben.toEuroString();
      T.get_cell(3).text = this._ergebnis.Jahr2.SVAbgaben.toEuroString();
      T.get_cell(4).text = this._ergebnis.Differenz.SVAbgaben.toEuroString();
      T.add_row();
      // The closing row repeats the total tax difference in the difference column and leaves both
      // year columns blank.
      T.get_cell(1).text = "Ihr Liquiditätsvorteil ab Jahr " + SteuerentlastungsRechner.JahrNachher;
      T.get_cell(2).text = "";
      T.get_cell(3).text = "";
      T.get_cell(4).text = this._ergebnis.Differenz.SteuerGesamt.toEuroString();
      // Gives every cell the odd-row background, borders and vertical centring; the calls below
      // then override the background of single rows.
      IEnumerable<Cell> allCells = T.all.BgColor(PdfConstants.oddRowColor).borders(5).VAlign(VAlignment.center);
      // Rows 3, 5 and 7 are shaded wheat, using the blue-theme variant when UseBlueTheme is set.
      IEnumerable<Cell> cells1 = T.get_row(3).BgColor(this._arbeitskopie.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat);
      IEnumerable<Cell> cells2 = T.get_row(5).BgColor(this._arbeitskopie.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat);
      IEnumerable<Cell> cells3 = T.get_row(7).BgColor(this._arbeitskopie.Optionen.UseBlueTheme ? XColorsBlueTheme.Wheat : XColors.Wheat);
      // Right-aligns the three value columns so the euro amounts line up.
      IEnumerable<Cell> cells4 = T.get_column(2).HAlign(HAlignment.right);
      IEnumerable<Cell> cells5 = T.get_column(3).HAlign(HAlignment.right);
      IEnumerable<Cell> cells6 = T.get_column(4).HAlign(HAlignment.right);
      // Two add_row calls leave an empty spacer row before the conclusion text.
      T.add_row();
      T.add_row();
      // A width of 16.0 lets the conclusion cell stretch across the table instead of staying in
      // the narrow label column.
      Cell cell1 = T.get_cell(1).Width(16.0).Text(this._ergebnis.Hinweis_Fazit).Font(PdfConstants.headline_2_font);
      T.add_row();
      T.add_row();
      Cell cell2 = T.get_cell(1).Width(16.0).Text(this._ergebnis.Hinweis_Fazit1);
      // With pDrawOnPage false the table is only measured, so its height can be read without
      // drawing; both calls shown use the default.
      if (pDrawOnPage)
        T.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this._arbeitskopie.Optionen));
      return T.GetHeight();
    }

    private double drawGrafische_DarstellungII(bool pDrawOnPage = true)
    {
      // A single 16.5-wide column with one row per note, from Hinweis_1 to Hinweis_11; the font
      // chosen for each row sets its emphasis.
      TableNeu_NEU T = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this._arbeitskopie.Optionen), new List<double>() { 16.5 }, new XPoint(PdfConstants.distance_border_left, this._currentY), this._pdf.GetGFXLast(), PdfConstants.table_width, "Hinweis");
      T.add_row();
      // Notes 1, 2 and 5 use the bold font, note 10 uses default_font_10, and all other notes use
      // the plain small font.
      T.get_cell(1).Text(this._ergebnis.Hinweis_1).Font(PdfConstants.not_so_small_font_bold);
      T.add_row();
      T.get_cell(1).Text(this._ergebnis.Hinweis_2).Font(PdfConstants.not_so_small_font_bold);
      T.add_row();
      Cell cell1 = T.get_cell(1).Text(this._ergebnis.Hinweis_3).Font(PdfConstants.not_so_small_font);
      T.add_row();
      T.get_cell(1).Text(this._ergebnis.Hinweis_4).Font(PdfConstants.not_so_small_font);
      T.add_row();
      Cell cell2 = T.get_cell(1).Text(this._ergebnis.Hinweis_5).Font(PdfConstants.not_so_small_font_bold);
      T.add_row();
      T.get_cell(1).Text(this._ergebnis.Hinweis_6).Font(PdfConstants.not_so_small_font);
      T.add_row();
      T.get_cell(1).Text(this._ergebnis.Hinweis_7).Font(PdfConstants.not_so_small_font);
      T.add_row();
      Cell cell3 = T.get_cell(1).Text(this._ergebnis.Hinweis_8).Font(PdfConstants.not_so_small_font);
      T.add_row();
      Cell cell4 = T.get_cell(1).Text(this._ergebnis.Hinweis_9).Font(PdfConstants.not_so_small_font);
      T.add_row();
      T.get_cell(1).Text(this._ergebnis.Hinweis_10).Font(PdfConstants.default_font_10);
      T.add_row();
      T.get_cell(1).Text(this._ergebnis.Hinweis_11).Font(PdfConstants.not_so_small_font);
      // The returned height lets a caller place further content below the notes.
      if (pDrawOnPage)
        T.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this._arbeitskopie.Optionen));
      return T.GetHeight();
    }
  }
}
