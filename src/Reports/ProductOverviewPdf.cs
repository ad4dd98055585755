/*
 * Builds a two-page landscape PDF comparing retirement savings products side by side and returns
 * the finished drawing wrapper. The constructor creates and prepares the PDF wrapper;
 * CreateDocument then adds each page and calls one drawing method per page, followed by the
 * header, footer and optional cover page pass. Both drawing methods share the `_y_pos` field as a
 * running vertical cursor, which each page resets before drawing. Each page stacks three tables: a
 * one-column headline, a six-column comparison grid (one label column plus five products) and a
 * one-column note. All cell texts come from the `produktübersicht` field, which is built by its
 * default constructor and not from the case data.
 */
using System.Collections.Generic;
using DrawingWrapper;
using PdfSharp;
using PdfSharp.Drawing;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp.Pdf;
using Finanzplaner.Rechner.Produktuebersicht;

namespace Reports
{
    /// <summary>
    /// Each instance sets up its own wrapper in the constructor, and CreateDocument adds pages to
    /// that wrapper, so one instance is meant to produce one document.
    /// </summary>
    internal sealed class ProductOverviewPdf
    {
        /// <summary>
        /// Reference to the pdf wrapper
        /// </summary>
        private cPDFWrapper_NEU_Derived _pdf_wrapper;
        /// <summary>
        /// Pointer to the data of the current case
        /// </summary>
        private Fall _fall;
        /// <summary>
        /// Y-Position
        /// </summary>
        private double _y_pos;
        /// <summary>
        /// Einstellungen
        /// </summary>
        private Einstellungen _einstellungen;

        /// <summary>
        /// Daten der Produktübersicht
        /// </summary>
        private Produktuebersicht produktübersicht = new Produktuebersicht();

        //--------------------------------------------------------------------------
        // Constructor
        //--------------------------------------------------------------------------
        internal ProductOverviewPdf(Daten daten, Einstellungen einstellungen)
        {
            // The case is kept only to hand it to the header, footer and cover page call at the
            // end of CreateDocument; the tables themselves do not read it.
            _fall = daten.Fall;
            _einstellungen = einstellungen;

            // The wrapper is built from the option set in the settings and the assembly that
            // PrintHelpers returns for resources; the same option set is later turned into
            // DWrapperOptions for every table.
            _pdf_wrapper = new cPDFWrapper_NEU_Derived(this._einstellungen.Optionen, Finanzplaner.PDFGenerator.PrintHelpers.getResourcesAssembly());
            // The document metadata is prepared once here, before CreateDocument adds any page.
            _pdf_wrapper.PreparePDF("Beispielfirma AG", "Produktübersicht");
        }

        //--------------------------------------------------------------------------
        // Public
        //--------------------------------------------------------------------------
        
        /// <summary>
        /// Generates a pdf_production_overview page as pdf_wrapper. 
        /// </summary>
        internal DWrapper Create(produktübersicht_print_object parameters)
        {
            // Delegates to CreateDocument with its default argument, so this path requests no
            // cover page.
            return CreateDocument();
        }        
        /// <summary>
        /// Generates a pdf_production_overview page as pdf_wrapper.
        /// </summary>
        /// <param name="create_coverpage">Whether a cover page is created.</param>
        internal DWrapper CreateDocument(bool create_coverpage=false)
        {
            // Erste Seite:

            _pdf_wrapper.AddPage(PageOrientation.Landscape);

            // Starts the cursor 0.5 above the top border distance; every later position on this
            // page is computed from `_y_pos`.
            _y_pos = PdfConstants.distance_border_top - 0.5;

            // Must run right after AddPage, because its tables draw on the graphics object that
            // GetGFXLast returns.
            Zeichne_Tabelle();

            // Zweite Seite:
            _pdf_wrapper.AddPage(PageOrientation.Landscape);

            // The cursor has to be reset here because Zeichne_Tabelle left it below the first
            // page's grid; without the reset the second page would start at that lower height.
            _y_pos = PdfConstants.distance_border_top - 0.5;

            // Draws the second set of five products on the page just added.
            Zeichne_Tabelle_Seite2();


            // CoverPage
            var cover_page_info = new HeaderFooterCoverInfo(create_coverpage, "Produktübersicht");
            // Runs only after both content pages have been drawn; `create_coverpage` decides
            // through the info object whether a cover page is requested, and `Assignment.keine` is
            // passed as is.
            _pdf_wrapper.CreateHeaderFooterCoverpage(_einstellungen, _fall, cover_page_info, Assignment.keine);

            // The caller gets the drawing wrapper and not the PDF wrapper itself.
            return _pdf_wrapper.getDrawingWrapper();
        }



        //--------------------------------------------------------------------------
        // Private
        //--------------------------------------------------------------------------

        /// <summary>
        /// Zeichnet die Tabelle auf Seite 1
        /// </summary>
        private void Zeichne_Tabelle()
        {
            // Column widths are chosen so the grid fills exactly `table_width_quer`: five product
            // columns of W/6 + 0.4 plus a label column of W/6 + 0.4 − 2.4 add up to W + 2.4 − 2.4
            // = W. For example, W = 27 gives product columns of 4.9 and a label column of 2.5, and
            // 2.5 + 5 × 4.9 = 27.
            var width = PdfConstants.table_width_quer / 6.0 + 0.4;

            // Überschrift
            var table_title = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), // DWrapperOptions
                                                                  new List<double>() { PdfConstants.table_width_quer }, // column-widths
                                                                  new XPoint(PdfConstants.distance_border_left, _y_pos), // point
                                                                  _pdf_wrapper.GetGFXLast(), PdfConstants.table_width_quer, "", false);
            // The headline table has one full-width column and one row holding the page title.
            table_title.add_row();
            table_title
                .get_cell(1)
                .Text("Produkte für's Alter: Die Vor- und Nachteile auf einen Blick (Teil 1)")
                .Font(Finanzplaner.PDFGenerator.PdfConstants.headline_font)
                .HAlign(Finanzplaner.PdfSharp.HAlignment.Center)
                .borders(5);



            // Drawing of the table border is switched off before Draw so that only what the cell
            // `borders` setting asks for is drawn.
            table_title._draw_border = false;
            table_title.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            // Moves the cursor past the headline by its measured height, then pulls it back up by
            // 0.5 so the grid sits closer to the title.
            _y_pos += table_title.GetHeight();
            _y_pos -= 0.5;

            // Font Spaltenüberschriden
            XFont font = new XFont("Arial", 7.5, XFontStyle.Bold);
            // Y-Font
            XFont font_y = new XFont("Arial", 7.5, XFontStyle.Regular);

            // Tabelle
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), // DWrapperOptions
                                                                  new List<double>() { width - 2.4, width, width, width, width, width }, // column-widths
                                                                  new XPoint(PdfConstants.distance_border_left, _y_pos - 0.5), // point
                                                                  _pdf_wrapper.GetGFXLast(), PdfConstants.table_width_quer, "", false);
            // The first row is the header row: cell 1 stays empty as the corner above the label
            // column, and cells 2 to 6 take the product names.
            table.add_row();
            // The column order set here (savings plan, money market fund, capital life insurance,
            // pension insurance, British life insurance) must match the order in every following
            // row, or values end up under the wrong product.
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Name;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Name;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Name;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Name;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Name;
            table.add_row();
            // From here on each row follows one pattern: label text in column 1, then the same
            // attribute for each product in columns 2 to 6, in the header's order.
            table.get_cell(1).text = "Geschätzte Rendite ca.";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Geschaetzte_Rendite;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Geschaetzte_Rendite;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Geschaetzte_Rendite;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Geschaetzte_Rendite;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Geschaetzte_Rendite;
            table.add_row();
            table.get_cell(1).text = "Laufzeit";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Laufzeit;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Laufzeit;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Laufzeit;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Laufzeit;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Laufzeit;
            table.add_row();
            table.get_cell(1).text = "Kosten auf Einzahlung ca.";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Kosten_auf_Einzahlung;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Kosten_auf_Einzahlung;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Kosten_auf_Einzahlung;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Kosten_auf_Einzahlung;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Kosten_auf_Einzahlung;
            table.add_row();
            table.get_cell(1).text = "Steuerpfl.- Anteil ca.";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Steuerpflichtiger_Anteil;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Steuerpflichtiger_Anteil;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Steuerpflichtiger_Anteil;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Steuerpflichtiger_Anteil;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Steuerpflichtiger_Anteil;
            table.add_row();
            table.get_cell(1).text = "Sicherheit";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Sicherheit;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Sicherheit;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Sicherheit;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Sicherheit;

            // In this row the last product's security text gets its own left alignment after the
            // text is set.
            table
                .get_cell(6)
                .text= this.produktübersicht.BritischeLebensversicherung.Sicherheit;
            table.get_cell(6).HAlign(Finanzplaner.PdfSharp.HAlignment.Left);
                
            table.add_row();
            table.get_cell(1).text = "Verfügbarkeit";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Verfuegbarkeit;
            // The money market fund's availability cell is set through the fluent Text call so
            // that alignment can be chained onto it, unlike the plain `.text` assignments around
            // it.
            table
                .get_cell(3)
                .Text(this.produktübersicht.Geldmarktfonds.Verfuegbarkeit)
                .HAlign(Finanzplaner.PdfSharp.HAlignment.Center)
                .VAlign(Finanzplaner.PdfSharp.VAlignment.Middle);
                
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Verfuegbarkeit;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Verfuegbarkeit;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Verfuegbarkeit;
            table.add_row();
            table.get_cell(1).text = "Vorteile";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Vorteile;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Vorteile;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Vorteile;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Vorteile;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Vorteile;
            table.add_row();
            table.get_cell(1).text = "Nachteile";
            table.get_cell(2).text = this.produktübersicht.Banksparplan.Nachteile;
            table.get_cell(3).text = this.produktübersicht.Geldmarktfonds.Nachteile;
            table.get_cell(4).text = this.produktübersicht.KapitalLebensVersicherung.Nachteile;
            table.get_cell(5).text = this.produktübersicht.RentenVersicherung.Nachteile;
            table.get_cell(6).text = this.produktübersicht.BritischeLebensversicherung.Nachteile;
            // The table-wide style is applied only after every row exists, so that it reaches all
            // nine rows: regular font, centered both ways, with the same `borders` argument as the
            // headline.
            table.all.Font(font_y).HAlign(Finanzplaner.PdfSharp.HAlignment.Center).VAlign(Finanzplaner.PdfSharp.VAlignment.Middle).borders(5);
            // Applied after the table-wide font so the label column and the header row end up bold
            // while the data cells stay regular.
            table.get_column(1).Font(font);
            table.get_row(1).Font(font);
            // As with the headline, the table border is turned off before drawing.
            table._draw_border = false;
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            // Advances the cursor by the grid's height so the note table can be placed below it.
            _y_pos += table.GetHeight();

            // Hinweis
            var table_hinweise = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), // DWrapperOptions
                                                                  new List<double>() { PdfConstants.table_width_quer }, // column-widths
                                                                  new XPoint(PdfConstants.distance_border_left, _y_pos - PdfConstants.distance_between_tables - 0.8), // point
                                                                  _pdf_wrapper.GetGFXLast(), PdfConstants.table_width_quer, "", false);
            // The note table has a single full-width row holding the shared `Hinweis` text in the
            // regular font.
            table_hinweise.add_row();
            table_hinweise.get_cell(1).Text(produktübersicht.Hinweis).Font(font_y);

            table_hinweise._draw_border = false;
            // Drawing the note ends the first page; the cursor is not advanced here, because
            // CreateDocument resets it for the next page.
            table_hinweise.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
        }
        //--------------------------------------------------------------------------

        /// <summary>
        /// Zeichnet die Tabelle auf Seite 2
        /// </summary>
        private void Zeichne_Tabelle_Seite2()
        {
            // Spaltenbreite
            var width = PdfConstants.table_width_quer / 6.0 + 0.4;

            // Überschrift
            var table_title = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), // DWrapperOptions
                                                                  new List<double>() { PdfConstants.table_width_quer }, // column-widths
                                                                  new XPoint(PdfConstants.distance_border_left, _y_pos), // point
                                                                  _pdf_wrapper.GetGFXLast(), PdfConstants.table_width_quer, "", false);
            // The second page repeats the first page's layout: the same column widths, fonts,
            // cursor steps and the single-row headline, with "Teil 2" in the title.
            table_title.add_row();
            table_title
                .get_cell(1)
                .Text("Produkte für's Alter: Die Vor- und Nachteile auf einen Blick (Teil 2)")
                .Font(Finanzplaner.PDFGenerator.PdfConstants.headline_font)
                .HAlign(Finanzplaner.PdfSharp.HAlignment.Center)
                .borders(5);

            table_title._draw_border = false;
            table_title.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            // The same step as on page one: advance past the headline, then move back up 0.5.
            _y_pos += table_title.GetHeight();
            _y_pos -= 0.5;

            
            // Font Spaltenüberschriden
            XFont font = new XFont("Arial", 7.5, XFontStyle.Bold);
            // Y-Font
            XFont font_y = new XFont("Arial", 7.5, XFontStyle.Regular);


            // Table
            var table=new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), // DWrapperOptions
                                                                  new List<double>() { width - 2.4, width, width, width, width, width }, // column-widths
                                                                  new XPoint( PdfConstants.distance_border_left , _y_pos - PdfConstants.distance_between_tables), // point
                                                                  _pdf_wrapper.GetGFXLast(), PdfConstants.table_width_quer , "", false);
            // Header row for the five remaining products: fund-linked life insurance, real estate
            // fund, bond fund, equity fund and private equity. Cell 1 again stays empty.
            table.add_row();
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Name;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Name;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Name;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Name;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Name;
            table.add_row();
            // The row labels and their order are the same as on page one, so the two pages can be
            // read as one continuous comparison.
            table.get_cell(1).text = "Geschätzte Rendite ca.";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Geschaetzte_Rendite;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Geschaetzte_Rendite;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Geschaetzte_Rendite;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Geschaetzte_Rendite;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Geschaetzte_Rendite;
            table.add_row();
            table.get_cell(1).text = "Laufzeit";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Laufzeit;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Laufzeit;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Laufzeit;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Laufzeit;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Laufzeit;
            table.add_row();
            table.get_cell(1).text = "Kosten auf Einzahlung ca.";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Kosten_auf_Einzahlung;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Kosten_auf_Einzahlung;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Kosten_auf_Einzahlung;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Kosten_auf_Einzahlung;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Kosten_auf_Einzahlung;
            table.add_row();
            table.get_cell(1).text = "Steuerpfl.- Anteil ca.";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Steuerpflichtiger_Anteil;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Steuerpflichtiger_Anteil;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Steuerpflichtiger_Anteil;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Steuerpflichtiger_Anteil;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Steuerpflichtiger_Anteil;
            table.add_row();
            table.get_cell(1).text = "Sicherheit";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Sicherheit;
            // The real estate fund's security cell is filled through the fluent Text call with its
            // own alignment, like the availability cell on page one.
            table
                .get_cell(3)
                .Text(this.produktübersicht.Immobilienfonds.Sicherheit)
                .VAlign(Finanzplaner.PdfSharp.VAlignment.Middle)
                .HAlign(Finanzplaner.PdfSharp.HAlignment.Center);
                
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Sicherheit;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Sicherheit;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Sicherheit;
            table.add_row();
            table.get_cell(1).text = "Verfügbarkeit";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Verfuegbarkeit;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Verfuegbarkeit;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Verfuegbarkeit;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Verfuegbarkeit;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Verfuegbarkeit;
            table.add_row();
            table.get_cell(1).text = "Vorteile";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Vorteile;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Vorteile;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Vorteile;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Vorteile;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Vorteile;
            table.add_row();
            table.get_cell(1).text = "Nachteile";
            table.get_cell(2).text = this.produktübersicht.FondsgebundeneLebensversicherung.Nachteile;
            table.get_cell(3).text = this.produktübersicht.Immobilienfonds.Nachteile;
            table.get_cell(4).text = this.produktübersicht.Rentenfonds.Nachteile;
            table.get_cell(5).text = this.produktübersicht.Aktienfonds.Nachteile;
            table.get_cell(6).text = this.produktübersicht.Private_Equity.Nachteile;
            // The table-wide style comes after all rows have been filled so that every row is
            // covered; the bold overrides for the label column and the header row follow it, as on
            // page one.
            table.all.Font(font_y).HAlign(Finanzplaner.PdfSharp.HAlignment.Center).VAlign(Finanzplaner.PdfSharp.VAlignment.Middle).borders(5);
            table.get_column(1).Font(font);
            table.get_row(1).Font(font);
            table._draw_border = false;
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
            // The cursor is advanced by the grid's height so the note below can be placed relative
            // to it.
            _y_pos += table.GetHeight();

            // Table
            var table_hinweise = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), // DWrapperOptions
                                                                  new List<double>() { PdfConstants.table_width_quer }, // column-widths
                                                                  new XPoint(PdfConstants.distance_border_left, _y_pos - PdfConstants.distance_between_tables - 0.8), // point
                                                                  _pdf_wrapper.GetGFXLast(), PdfConstants.table_width_quer, "", false);
            // The same `Hinweis` text as on page one is repeated under this page's grid, offset by
            // `distance_between_tables` plus 0.8.
            table_hinweise.add_row();
            table_hinweise
                .get_cell(1)
                .Text(produktübersicht.Hinweis)
                .Font(font_y);

            table_hinweise._draw_border = false;
            // Drawing the note completes the second page; the cover page and header pass in
            // CreateDocument follows.
            table_hinweise.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(_einstellungen.Optionen), true);
        }
    }
}
