/*
 * Builds the LV QuickCheck 2017 PDF report. The constructor runs an LVRechner2017 calculation on
 * the case's stored inputs and prepares the PDF document. RenderReport turns the print options
 * into flags. RenderAllSections then lays out the enabled sections top to bottom, carrying the
 * vertical position in currentY and opening pages as needed. Most section methods take a draw
 * flag: with false they build their tables only to measure the height, and the caller uses that
 * height to decide on a page break before calling them again to draw. When requested, the
 * Umlaufrendite report is appended to the same PDF before headers, footers and the cover page are
 * created.
 */
using DrawingWrapper;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Finanzplaner;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Reports;
using Finanzplaner.Data;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;

namespace Reports
{
  sealed class LvReportBuilder
  {
    /// <summary>
    /// Calculated once in the constructor; the section methods only read its inputs and result
    /// properties afterwards.
    /// </summary>
    LVRechner2017 rechner;
    Fall fall;
    Erwachsener erwachsener;
    cPDFWrapper_NEU_Derived pdf;
    Einstellungen einstellungen;
    Daten daten;
    /// <summary>
    /// Vertical drawing position on the current page, in the units of PdfConstants; reset to the
    /// top margin on every new page.
    /// </summary>
    double currentY;
    /// <summary>
    /// Replaced in the constructor by PrintHelpers.getResourcesAssembly(); RenderGarantiezins loads
    /// both of its PNG images from this assembly.
    /// </summary>
    System.Reflection.Assembly resourcesAssembly = System.Reflection.Assembly.GetEntryAssembly();

    public LvReportBuilder( Daten daten, Einstellungen einstellungen)
    {
      // The assembly of the embedded images, found as every report finds it (the images are
      // built into the program when there is no Finanzplaner.Ressourcen assembly).
      resourcesAssembly = PrintHelpers.getResourcesAssembly();

      this.einstellungen = einstellungen;
      this.daten = daten;
      fall = daten.Fall;
      erwachsener = fall.Zuordnungen.EinzelrechnerZuordnung == Assignment.Kunde ? fall.Kunde :  fall.Partner;
      // Berechnen is called once, after Eingaben and Zuordnung are set; the same inputs and
      // assignment also feed the rendered texts and headlines.
      rechner = new LVRechner2017(fall);
      rechner.Eingaben = daten.LVRechner2017;
      rechner.Zuordnung = rechner.Eingaben.AuswertungFuer;
      rechner.Berechnen();

      // The builder owns this PDF; RenderAllSections hands the same instance to
      // UmlaufrenditeReport so its pages join this document.
      pdf = new cPDFWrapper_NEU_Derived( einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
      pdf.PreparePDF( "Musterfirma AG", "LV2017-Rechner");
    }
    /// <summary>
    /// Maps the named options of the print object to section flags and renders; a missing filename
    /// is filled from the object's default before rendering.
    /// </summary>
    internal DWrapper RenderReport( lv2017_print_object printObject)
    {
      bool deckblatt = printObject.is_option_set( "Deckblatt");
      bool stammdaten = printObject.is_option_set("Stammdaten");
      bool garantiezins = printObject.is_option_set("Absenkung Garantiezins");
      // No option controls the notice section, so every report rendered through here contains it.
      bool prüfung = true;
      bool notizen = printObject.is_option_set("Notizen");
      bool umlaufrendite = printObject.is_option_set("Umlaufrendite");

      if( printObject.Filename == null)
      printObject.Filename = printObject.DefaultFilename;
      return RenderAllSections( deckblatt, stammdaten, garantiezins, prüfung, notizen, umlaufrendite);
    }
    /// <summary>
    /// Adds the sections in a fixed order: Stammdaten, Notizen, notice, Garantiezins,
    /// Umlaufrendite. Every parameter defaults to true.
    /// </summary>
    internal DWrapper RenderAllSections(bool deckblatt = true, bool stammdaten = true, bool garantiezins = true, bool prüfung = true, bool notizen = true, bool umlaufrendite = true)
    {
      // True while no page is open; the first section that renders sees it and starts a page
      // first. If stammdaten is off, for example, the notes (or else the notice) open that first
      // page.
      bool füge = true;

      // Stammdaten gets a portrait page of its own; clearing füge keeps the check below from
      // adding a second one.
      if(stammdaten)
      {
        pdf.AddPage(PageOrientation.Portrait);
        currentY = PdfConstants.distance_border_top;
        füge = false;
      }

            // INFO Stammdaten
      if(stammdaten)
      {
        // The first call only measures (draw false, no outline entry); a new page is added when
        // the block would pass page_height from currentY or when füge demands one.
        if(currentY + RenderStammdaten(false) > PdfConstants.page_height || füge)
        {
          currentY = PdfConstants.distance_border_top;
          pdf.AddPage(PageOrientation.Portrait);
        }
        // RenderStammdaten already includes one distance_between_tables in its height, so two gaps
        // separate it from the next section.
        currentY+=RenderStammdaten() + PdfConstants.distance_between_tables;
        füge = false;
      }

      if(notizen)
      {
        // A notes block without text is skipped entirely and leaves füge unchanged, so the next
        // section then opens the first page.
        if(NotesTableLayout.HasText(rechner.Eingaben.Notizen))
        {
          if(füge)
          {
            currentY=PdfConstants.distance_border_top;
            pdf.AddPage();
          }
          // DrawNotes returns the new absolute Y rather than a height, so the result is assigned,
          // not added.
          currentY=NotesTableLayout.DrawNotes( rechner.Eingaben.Notizen, currentY, pdf, einstellungen, false, Assignment.Beide, "Notizen");
          füge=false;
        }
      }

            // INFO Prüfung
      if(prüfung)
      {
        // Same measure-then-draw pattern as Stammdaten, using the notice's measured height.
        if(currentY + RenderWichtigerHinweis(false) > PdfConstants.page_height || füge)
        {
          pdf.AddPage();
          currentY = PdfConstants.distance_border_top;
        }
        // The notice returns only its table height, so no gap is added below it.
        currentY+= RenderWichtigerHinweis();
        füge = false;
      }

            // INFO Absenkung Garantiezins
      if(garantiezins)
      {
        // Garantiezins always starts a fresh page whatever space is left, because its layout uses
        // fixed positions measured from the page top.
        pdf.AddPage();
        currentY = PdfConstants.distance_border_top;
        currentY+=RenderGarantiezins();
        füge = false;
      }

      var coverInfo = new HeaderFooterCoverInfo( deckblatt, "LV QuickCheck 2017");
      // Without Umlaufrendite, the header, footer and cover are added now and the PDF's own
      // drawing wrapper is returned.
      if(!umlaufrendite)
      {
        pdf.CreateHeaderFooterCoverpage( einstellungen, fall, coverInfo, rechner.Eingaben.AuswertungFuer);
        return pdf.getDrawingWrapper();
      }
      // The Umlaufrendite report draws into this same pdf, so its pages exist before the header,
      // footer and cover are created below.
      var umlaufrenditeReport = new UmlaufrenditeReport( daten, einstellungen, pdf);
      var wrapper = umlaufrenditeReport.Build( new umlaufrendite_print_object());

      pdf.CreateHeaderFooterCoverpage( einstellungen, fall, coverInfo, rechner.Eingaben.AuswertungFuer);

      // Returns the wrapper from the Umlaufrendite build, not pdf.getDrawingWrapper().
      return wrapper;
    }

    /// <summary>
    /// Fills a personal-data table and an inputs table directly below it, and returns the distance
    /// from currentY to the bottom of the second table plus one distance_between_tables. For
    /// example, with currentY 2 and tables 4 and 3 high, y runs 6 then 9, and the method returns 7
    /// plus the gap. With draw false the cells are still filled and coloured, but nothing is drawn
    /// and no outline entry is added.
    /// </summary>
    double RenderStammdaten( bool draw = true)
    {
      TableNeu_NEU table = new TableNeu_NEU( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen), new List<double> {8, 4.5, 4}, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Stammdaten", false);

      if(draw) pdf.add_outline(table.headline);

      table.add_row();
      table.get_cell(1).text="Familienstand";
      table.get_cell(2).text = FamilienstandConverter.Convert( fall.Familienstand);

      // Empty spacer row between the marital status and the column headings.
      table.add_row();

      // Heading row; the Partner column label, like every partner value below, appears only for
      // marital states that is2Personen counts as two persons.
      table.add_row();
      table.get_cell(2).text = "Kunde";
      if( FamilienstandConverter.is2Personen( fall.Familienstand))
      {
        table.get_cell(3).text= "Partner";
      }
      table.row.Font( PdfConstants.bold_font);

      table.add_row();
      table.get_cell(1).text = "Anrede, Nachname";
      table.get_cell(2).text = $"{fall.Kunde.Anrede} {fall.Kunde.Nachname}";
      if( FamilienstandConverter.is2Personen( fall.Familienstand))
      {
        table.get_cell(3).text = $"{fall.Partner.Anrede} {fall.Partner.Nachname}";
      }

      table.add_row();
      table.get_cell(1).text = "Vorname";
      table.get_cell(2).text = fall.Kunde.Vorname;
      if( FamilienstandConverter.is2Personen( fall.Familienstand))
      {
        table.get_cell(3).text = fall.Partner.Vorname;
      }

      table.add_row();
      table.get_cell(1).text = "Geburtsdatum";
      table.get_cell(2).text = $"{fall.Kunde.Geburtsdatum.ToShortDateString()}";
      if( FamilienstandConverter.is2Personen( fall.Familienstand))
      {
        table.get_cell(3).text = $"{fall.Partner.Geburtsdatum.ToShortDateString()}";
      }

      table.add_row();
      // Age is stated as of the case's Prognosedatum, which is also shown in the label.
      table.get_cell(1).text = $"Alter zum {fall.Prognosedatum.ToString("dd.MM.yyyy")}";
      table.get_cell(2).text = fall.Kunde.Ergebnisse.Alter.ToShortString( false);
      if( FamilienstandConverter.is2Personen( fall.Familienstand))
      {
        table.get_cell(3).text = fall.Partner.Ergebnisse.Alter.ToShortString( false);
      }

      pdf.RedIfNeg(table.all);
      if(draw)
        table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      // The inputs table starts right under the first table, with no gap.
      var y = currentY + table.GetHeight();
      var headline = "Eingaben";
      // Names the person the calculation was done for; any assignment other than Kunde names the
      // partner.
      if( rechner.Zuordnung == Assignment.Kunde)
      {
        headline+=$" (gerechnet für {fall.Kunde.Ergebnisse.VollerNameMitAnrede})";
      }
      else
      {
        headline+=$" (gerechnet für {fall.Partner.Ergebnisse.VollerNameMitAnrede})";
      }

      table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>{8, 4.5, 4}, new XPoint(PdfConstants.distance_border_left, y), pdf.GetGFXLast(), PdfConstants.table_width, headline, false);
      table.add_row();
      table.get_cell(1).text = "Einmalbeitrag";
      table.get_cell(2).text = rechner.Eingaben.Einmalanlage.toEuroString();
      table.add_row();
      table.get_cell(1).text = "Sparrate";
      table.get_cell(2).text = rechner.Eingaben.Beitrag.toEuroString();
      table.add_row();
      table.get_cell(1).text = "Dynamik";
      table.get_cell(2).text = rechner.Eingaben.Dynamik.toProzentString();
      table.add_row();
      table.get_cell(1).text = "Laufzeit";
      table.get_cell(2).text = rechner.Eingaben.Laufzeit.ToShortString(false);

      pdf.RedIfNeg(table.all);
      if(draw)
        table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      y+=table.GetHeight();
      return y - currentY + PdfConstants.distance_between_tables;
    }

    /// <summary>
    /// Draws the guarantee-rate page at mostly fixed positions: a banner image at the top, text
    /// blocks from y 6.5 downward, a comparison table with a chart beside the text, and a footnote
    /// above the bottom margin. The method always returns 0, so currentY stays at the top margin
    /// afterwards. Only the outline entry and the footnote depend on draw; RenderAllSections calls
    /// it with the default.
    /// </summary>
    double RenderGarantiezins( bool draw = true)
    {
      FpImage image = FpImage.FromManifestResourceStream( resourcesAssembly, "Finanzplaner.Ressourcen.Bilder.LV_Rechner.garantiezins2017.png");
      // Makes the drawn height 2: the image's height in centimetres divided by scale. The width is
      // scaled by the same factor, which keeps the proportions. A 20×10 cm image gives scale 5 and
      // is drawn 4×2. The factors of 100 cancel.
      float scale = Convert.ToSingle(100*XUnit.FromPoint(image.XUnitHeight).Centimeter/2.0 / 100.0);

      pdf.GetGFXLast().DrawFpImageWrapper( image, PdfConstants.distance_border_left, PdfConstants.distance_border_top, XUnit.FromPoint(image.XUnitWidth).Centimeter / scale, XUnit.FromPoint(image.XUnitHeight).Centimeter / scale);

      // Overlays the banner, offset 3 right of the margin and 0.4 below currentY; the headline
      // cell is widened to 16.5 beyond the 8.25 column.
      TableNeu_NEU table = new TableNeu_NEU( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen), new List<double> {8.25}, new XPoint(PdfConstants.distance_border_left+3, currentY+0.4),pdf.GetGFXLast(), PdfConstants.table_width, "", false);

      if(draw) pdf.add_outline("Garantiezins");

      var headlineColor = XColors.SteelBlue;
      var textFont = new XFont("Arial", 11, XFontStyle.Regular);
      var titleFont = new XFont("Arial", 15, XFontStyle.Regular);
      var boldFont = new XFont("Arial", 11, XFontStyle.Bold);

            // INFO 1. Zeile Headline
      table.add_row();
      table.get_cell(1).Text("Nur noch bis Ende 2016 sichern Sie sich 1,25%\r\nGarantiezins für die Zukunft!").Font(PdfConstants.headline_font).FgColor(headlineColor).Width(16.5);

      table.add_row();
      table._draw_border = false;
      pdf.RedIfNeg(table.all);
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      // Absolute y 6.5, not relative to currentY; y below tracks each block's bottom from here.
      table =new TableNeu_NEU( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen), new List<double> {16.5}, new XPoint( PdfConstants.distance_border_left, 6.5),pdf.GetGFXLast(), PdfConstants.table_width, "", false);
      table.add_row();
      table.get_cell(1).Text(rechner.Hinweis1).Font(textFont);

      table._draw_border = false;
      pdf.RedIfNeg(table.all);
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      var y = 6.5 + table.GetHeight();
      table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>{7.25, 9.25}, new XPoint(PdfConstants.distance_border_left, y), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
      table.add_row();
      table.get_cell(1).Text("Ihr garantierter Vorteil bei 1,25% Rechnungszins").Font(titleFont).FgColor(headlineColor).Width(16.5);
      table.add_row();

      table.add_row();
      table.get_cell(1).Text(rechner.VorteilsText).Font(textFont);

      table._draw_border = false;
      pdf.RedIfNeg(table.all);
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      // Placed 7.75 right of the margin and 1 below y, so it sits to the right of the 7.25-wide
      // first column holding VorteilsText, in the same band.
      table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>{4.5, 2.5, 2.5}, new XPoint(PdfConstants.distance_border_left+8.25-0.5, y+1), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
      table.add_row();
      table.get_cell(1).Text("Beginn").Font(textFont);
      table.get_cell(2).Text(rechner.BeschriftungIn).Font(textFont);
      table.get_cell(3).Text("in 01.2017").Font(textFont);
      table.row_height=0.7;

      table.add_row();
      table.get_cell(1).text = "Garantiezins";
      table.get_cell(2).text = "1,25 %";
      table.get_cell(3).text = "0,90 %";
      var garantiezinsRow=table.row;
      // Rows 2, 5 and 7 of this table get the odd-row background, using the blue-theme variant
      // when UseBlueTheme is set.
      garantiezinsRow.BgColor( einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor).Font( textFont);

      table.row_height=0.7;

      table.add_row();
      table.get_cell(1).Text("Auszahlung mit Alter").Font(textFont);
      table.get_cell(2).Text(rechner.AuszahlungMit.Text).Font(textFont);
      table.get_cell(3).Text(rechner.AuszahlungMit2.Text).Font(textFont);

      table.row_height=0.5;

      table.add_row();
      table.get_cell(1).Text("Laufzeit").Font(textFont);
      table.get_cell(2).Text(rechner.Eingaben.Laufzeit.Text).Font(textFont);
      // Both columns show the same Laufzeit; only the start, rate, payout age and amounts differ.
      table.get_cell(3).Text(rechner.Eingaben.Laufzeit.Text).Font(textFont);

      table.row_height=0.5;

      table.add_row();
      table.get_cell(1).Text("Ablaufleistung aus Garantiezins vor Steuern").Font(textFont);
      table.get_cell(2).Text(rechner.RechnungszinsAblaufleistungAlt.toEuroString()).Font(textFont);
      table.get_cell(3).Text(rechner.RechnungszinsAblaufleistungNeu.toEuroString()).Font(textFont);
      table.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);

      table.row_height=0.7;

      table.add_row();
      table.get_cell(1).text="Ihr Vorteil";
      table.get_cell(2).text= rechner.RechnungszinsAblaufleistungDifferenz.toEuroString();
      table.row.Font( boldFont);

      table.row_height=0.7;

      table.add_row();
      table.get_cell(1).text="In Prozent";
      table.get_cell(2).text= rechner.RechnungszinsAblaufleistungDifferenzProzent.toProzentString();
      table.row.Font( boldFont).BgColor( einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
      
      // Right alignment for the two value columns is applied once all rows have been added.
      table.get_column(2).HAlign(HAlignment.Right);
      table.get_column(3).HAlign(HAlignment.Right);

      table.row_height=0.7;
      table.all.VAlign( VAlignment.Center);

      table._draw_border = false;
      pdf.RedIfNeg(table.all);
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      // y advances by the comparison table's height plus 1.5, though that table began 1 below the
      // old y.
      y+=table.GetHeight()+1.5;
      table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>{7, 9.5}, new XPoint(PdfConstants.distance_border_left, y), pdf.GetGFXLast(), PdfConstants.table_width, "", false);
      table.add_row();
      table.get_cell(1).Text("Auswirkung auf das Garantiekapital").Font(titleFont).FgColor(headlineColor).Width(16.5);
      table.add_row();

      table.add_row();
      table.get_cell(1).Text(rechner.HinweisGarantiekapital).Font(textFont);

      table._draw_border = false;
      pdf.RedIfNeg(table.all);
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      FpImage grafik = FpImage.FromManifestResourceStream( resourcesAssembly, "Finanzplaner.Ressourcen.Bilder.LV_Rechner.garantiezinsgrafik2017.png");
      // Same proportional scaling as the banner, but to a drawn height of 5; the chart goes 9
      // right of the margin, beside the text in the 7-wide first column.
      scale = Convert.ToSingle(100*XUnit.FromPoint(grafik.XUnitHeight).Centimeter/5.0 / 100.0);
      pdf.GetGFXLast().DrawFpImageWrapper( grafik, PdfConstants.distance_border_left+9, y+1, XUnit.FromPoint(grafik.XUnitWidth).Centimeter / scale, XUnit.FromPoint(grafik.XUnitHeight).Centimeter / scale);

      // y advances by the text table's height only; the chart's height is not counted.
      y+=table.GetHeight()+1.5;

      table = new TableNeu_NEU( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen), new List<double> {16.5},new XPoint(PdfConstants.distance_border_left, y),pdf.GetGFXLast(), PdfConstants.table_width, "", false);
      table.add_row();
      table.get_cell(1).Text("Wichtiger Hinweis zum Garantiezins:").Font(PdfConstants.small_bold_font);

      table.add_row();
      table.get_cell(1).Text(rechner.HinweisGarantiezins).Font(PdfConstants.small_font);

      table._draw_border = false;
      pdf.RedIfNeg(table.all);
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      // Anchored 0.8 above the bottom margin, independent of y, so the footnote stays at the page
      // foot.
      table =new TableNeu_NEU( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen), new List<double> {16.5},new XPoint( PdfConstants.distance_border_left, PdfConstants.page_height - PdfConstants.distance_border_bottom - 0.8 ),pdf.GetGFXLast(), PdfConstants.table_width, "", false);
      table.add_row();
      table.get_cell(1).Text(rechner.BerechnungsHinweis).Font(PdfConstants.small_font);

      if(draw)
      {
        table._draw_border = false;
        pdf.RedIfNeg(table.all);
        table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));
      }

      return 0d;
    }

    /// <summary>
    /// Builds the two-row notice table from the calculator's texts, and returns its height with no
    /// trailing gap. The two 16.5-wide cells span both columns. With draw false it only measures:
    /// no outline entry and no drawing.
    /// </summary>
    double RenderWichtigerHinweis( bool draw = true)
    {
      TableNeu_NEU table = new TableNeu_NEU( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen), new List<double> {0.5, 16}, new XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis",false);

      if(draw) pdf.add_outline(table.headline);

            // DESC Beginn
      table.add_row();
      table.get_cell(1).Text(rechner.WichtigerHinweis1).Width(16.5);

      table.add_row();
      table.get_cell(1).Text(rechner.WichtigerHinweis2).Width(16.5);
      // DESC Ende

      if(draw)
      table.Draw( cPDFWrapper_NEU_Derived.GetDWrapperOptions( einstellungen.Optionen));

      return table.GetHeight();
    }
  }
}
