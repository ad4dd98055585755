/*
 * Builds the PDF report for an inheritance tax calculation. The constructor runs the calculator on
 * the case's inputs and prepares the PDF wrapper, so results exist before any drawing starts.
 * CreateDocument adds a portrait page and then, for each print option that is set, draws a section
 * in a fixed order: the input/result table, the charts, the notes section, and the free-text
 * notes. A shared vertical cursor, _distance_top, marks where the next section begins; each
 * section's height moves it down, and a new page resets it. For the charts and the notes section,
 * the height is measured with drawing off first, and a page break is added if the section would
 * run past the bottom margin. Header, footer and optional cover page are added last, and the
 * finished drawing wrapper is returned.
 */
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using static Finanzplaner.Extensions;
namespace Reports
{
    /// <summary>
    /// One instance produces one report; its fields carry the calculator results and the page
    /// cursor from the constructor through CreateDocument.
    /// </summary>
    sealed class InheritanceTaxReportWriter
    {
        /// <summary>
        /// Output wrapper; sections draw on the graphics of its most recently added page, taken
        /// through GetGFXLast, so pages must be added before a section is drawn on them.
        /// </summary>
        Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdf_;
        /// <summary>
        /// Vertical position where the next section starts; the draw methods read it as their top
        /// edge and CreateDocument advances or resets it.
        /// </summary>
        double _distance_top;
        Einstellungen einstellungen_;
        /// <summary>
        /// Raw inputs, kept beside the calculator because draw_table prints the entered values, not
        /// only the results.
        /// </summary>
        ErbschaftsrechnerEingaben ErbschaftsrechnerEingaben_;
        /// <summary>
        /// Calculator whose Ergebnisse supply every figure and most labels in the report; it is
        /// computed once, in the constructor.
        /// </summary>
        Finanzplaner.Rechner.Erbschaftsrechner Erbschaftsrechner_;
        Finanzplaner.Kundenverwaltung.Fall fall_;
        /// <summary>
        /// Order matters here: Eingaben must be assigned before Berechnen, and Berechnen must run
        /// before PreparePDF, which reads BeschriftungSteuern from the results.
        /// </summary>
        internal InheritanceTaxReportWriter(Daten D, Einstellungen print_settings)
        {
            fall_ = D.Fall;
            einstellungen_ = print_settings;
            Erbschaftsrechner_ = new Finanzplaner.Rechner.Erbschaftsrechner();
            ErbschaftsrechnerEingaben_ = D.ErschaftsrechnerEingaben;
            Erbschaftsrechner_.Eingaben = ErbschaftsrechnerEingaben_;
            Erbschaftsrechner_.Berechnen();
            pdf_ = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(einstellungen_.Optionen, PrintHelpers.getResourcesAssembly());
            // The second argument is the tax label produced by Berechnen, so this call cannot move
            // above it.
            pdf_.PreparePDF("VelsaVik GmbH", Erbschaftsrechner_.Ergebnisse.BeschriftungSteuern);
        }
        /// <summary>
        /// Returns a fixed height, 4.25 plus distance_border_top, whatever the data; with a border
        /// of 2 that is 6.25. With Draw false, it only builds the chart objects and returns that
        /// height, which CreateDocument uses to decide on a page break; with Draw true, it also
        /// draws the frame, pie, legend and outline entry.
        /// </summary>
        double draw_grafiken(bool Draw = false)
        {
            var height = 4.25;
            PieChart pieChart_ = new PieChart(pdf_.GetGFXLast(), einstellungen_);
            // Pie slices are the net payout in green and the tax in red; liabilities get an orange
            // slice only when nonzero, so no empty slice or label appears.
            pieChart_.DataPoints.Add(new DataPoint(Erbschaftsrechner_.Ergebnisse.AuszahlungNachSteuern, Erbschaftsrechner_.Ergebnisse.AuszahlungNachSteuern.toEuroStringOhneCents()) { Color = PdfSharp.Drawing.XColors.Green });
            pieChart_.DataPoints.Add(new DataPoint(Erbschaftsrechner_.Ergebnisse.Steuern, Erbschaftsrechner_.Ergebnisse.Steuern.toEuroStringOhneCents()) { Color = PdfSharp.Drawing.XColors.Red });
            if (Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten != 0)
            {
                pieChart_.DataPoints.Add(new DataPoint(Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten, Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten.toEuroStringOhneCents()) { Color = PdfSharp.Drawing.XColors.Orange });
            }
            pieChart_.ShowLabelLines = true;
            pieChart_.PlaceLabelsOutside = true;
            // The bar lines are not drawn as bars here; this ChartData only feeds the legend, one
            // entry per pie slice in the same order and with the same amount labels.
            ChartData cd = new ChartData();
            BarLine bl1 = new BarLine(PdfSharp.Drawing.XColors.LightGreen, "Nettowert");
            bl1.Add(new Bar(
                        Erbschaftsrechner_.Ergebnisse.AuszahlungNachSteuern, 
                        Erbschaftsrechner_.Ergebnisse.AuszahlungNachSteuern.toEuroStringOhneCents()
                        ));
            cd.AddBarLine(bl1);            
            BarLine bl2 = new BarLine(PdfSharp.Drawing.XColors.Red, Erbschaftsrechner_.Ergebnisse.BeschriftungSteuern);
            bl2.Add(new Bar(
                Erbschaftsrechner_.Ergebnisse.Steuern, 
                Erbschaftsrechner_.Ergebnisse.Steuern.toEuroStringOhneCents()
                ));
            cd.AddBarLine(bl2);
            
            XRect legend_rect;
            // Mirrors the liabilities condition used for the pie, so legend entries and slices
            // stay matched.
            if (Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten != 0)
            {
                BarLine bl3 = new BarLine(PdfSharp.Drawing.XColors.Orange, "Nachlassverbindlichkeiten");
                bl3.Add(new Bar(
                        Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten,
                        Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten.toEuroStringOhneCents()
                        ));
                cd.AddBarLine(bl3);
            }
            cd.draw_lines_for_empty_labels = false;
            cd.adjust_highest_value_factor = 1.15;
            // The legend box covers the right third of the table width, from 1 unit below the
            // cursor down to cursor plus height; the (double) cast keeps 2/3 from being integer
            // division, which would give 0 and put the box at the left border.
            legend_rect = new XRect(new XPoint(
                PdfConstants.distance_border_left + PdfConstants.table_width * ((double) 2 / 3),
                _distance_top + 1),
                new XPoint(
                PdfConstants.distance_border_left + PdfConstants.table_width,
                _distance_top + height));
            // The legend is built in both modes but drawn only when Draw is true.
            Legend_NEU legend1 = new Legend_NEU(einstellungen_, pdf_.GetGFXLast(),  legend_rect, cd,
                4, Legend_NEU.legend_style.normal,
                9999);
            if (Draw)
            {
                // One-column table spanning the full width, used as a headed frame for the chart
                // area; its headline is the charts print-option string.
                TableNeu_NEU tableneu_ = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen_.Optionen), new List<double>() {  PdfConstants.table_width },
                    new XPoint(
                        PdfConstants.distance_border_left,
                        _distance_top),
                    pdf_.GetGFXLast(), 
                    PdfConstants.table_width,
                    ErbschaftsteuerPrintStrings._print_erbschaftsteuer_Grafiken, false);
                tableneu_.add_row();                
                tableneu_.row_height = PdfConstants.table_width - 8;
                tableneu_.set_chart_row();
                tableneu_.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen_.Optionen), true);
                // The pie takes the left two thirds of the width, leaving the right third for the
                // legend.
                pieChart_.DrawRund(
                    PdfConstants.distance_border_left,
                    _distance_top,
                    PdfConstants.table_width * ((double)2 / 3),
                    height + PdfConstants.distance_border_top
                    );
                legend1.Draw();
                // Adds an outline entry named after the charts option; the returned value is not
                // used further.
                var bookmark = pdf_.add_outline(ErbschaftsteuerPrintStrings._print_erbschaftsteuer_Grafiken);
            }
            return height + PdfConstants.distance_border_top;
        }

        /// <summary>
        /// Four columns with relative widths 11.5, 0.5, 3 and 3: label, a narrow column for the
        /// "./." minus marker, amount, and an extra column for age or floor area. get_cell(n)
        /// addresses column n (counted from 1) of the row added last. Returns the drawn table's
        /// height for CreateDocument's cursor.
        /// </summary>
        double draw_table()
        {
            var rangeList = new List<double>() { 11.5, 0.5, 3d, 3d };
            var table_ = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen_.Optionen), rangeList, new XPoint(
                    PdfConstants.distance_border_left,
                    _distance_top),
                pdf_.GetGFXLast(), PdfConstants.table_width,
                Erbschaftsrechner_.Ergebnisse.BeschriftungSteuern, false);
            // The outline entry uses the table headline, which is the tax label from the results.
            pdf_.add_outline(table_.headline);
            table_.add_row();
            table_.get_cell(1)
                .Text("Eingaben")
                .Font(PdfConstants.bold_font);
            table_.add_row();
            table_.get_cell(1).text = Erbschaftsrechner_.Ergebnisse.BeschriftungVerwandschaftsverhaeltnis;
            table_.get_cell(3).text = Finanzplaner.VerwandschaftsverhaeltnisConverter.
                Convert(ErbschaftsrechnerEingaben_.Verwandschaftsverhaeltnis);
            // When age is shown, the row reads "relationship / Alter" in column 1 and "/ N Jahre"
            // in column 4, beside the relationship text in column 3.
            if(Erbschaftsrechner_.Ergebnisse.ZeigeAlter == Finanzplaner.eVisibility.Visible)
            {
                table_.get_cell(1).text += " / Alter";
                table_.get_cell(4).text = "/ " + ErbschaftsrechnerEingaben_.Alter.ToString() + " Jahre";
            }
            // Each asset input gets a row only when its amount is above zero; zero or negative
            // entries are left out of the table.
            if(ErbschaftsrechnerEingaben_.Hausrat > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Hausrat";                
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.Hausrat.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (ErbschaftsrechnerEingaben_.Vermoegen > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Vermögen (Geld)";                
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.Vermoegen.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (ErbschaftsrechnerEingaben_.SelbstgenutztesWohneigentum > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Selbst genutztes Wohneigentum (Familienwohnsitz)";
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.SelbstgenutztesWohneigentum.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
                // Floor area follows the same split as age: the label gains a suffix and column 4
                // holds "/ N qm".
                if (Erbschaftsrechner_.Ergebnisse.ZeigeWohnflaeche == Finanzplaner.eVisibility.Visible)
                {
                    table_.get_cell(1).text += " / Größe in Quadratmetern (qm)";
                    table_.get_cell(4).text = "/ " + ErbschaftsrechnerEingaben_.SelbstgenutztesWohneigentumGroesse.ToString() + " qm";
                }
            }
            if (ErbschaftsrechnerEingaben_.VermieteteImmobilie > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "fremdvermietete Immobilie";                
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.VermieteteImmobilie.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (ErbschaftsrechnerEingaben_.SonstigeImmobilien > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "weitere Immobilie(n)";
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.SonstigeImmobilien.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            // Business assets add two rows: the value, then an indented yes/no row for the § 13
            // allowance flag.
            if (ErbschaftsrechnerEingaben_.Betriebsvermoegen > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Wert des Betriebes";                
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.Betriebsvermoegen.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
                table_.add_row();
                table_.get_cell(1).text = "  Freibetrag § 13 ErbStG berücksichtigen";
                table_.get_cell(3).text = Finanzplaner.JaNeinConverter.Convert(ErbschaftsrechnerEingaben_.FreibetragBetriebsvermoegen);
            }
            if (ErbschaftsrechnerEingaben_.steuerfreieVersorgungsbezuege > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "steuerfreie Versorgungsbezüge (Renten)";
                
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.steuerfreieVersorgungsbezuege.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (ErbschaftsrechnerEingaben_.Versorgungsbezuege > 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "steuerpflichtige Versorgungsbezüge";
                
                table_.get_cell(3).text = ErbschaftsrechnerEingaben_.Versorgungsbezuege.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            // The first of the two new rows stays blank as a spacer; the bold heading is written
            // into the second.
            table_.add_row();
            table_.add_row();
            table_.get_cell(1).text = Erbschaftsrechner_.Ergebnisse.BeschriftungBerechnung;
            table_.get_cell(1).Font(PdfConstants.bold_font);
            table_.add_row();
            table_.get_cell(1).text = Erbschaftsrechner_.Ergebnisse.BeschriftungSumme;
            table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.SummeErbe.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            // Deduction rows carry "./." in column 2; the personal allowance row is always shown,
            // while each later deduction appears only when its result is nonzero.
            table_.add_row();
            table_.get_cell(1).text = "Persönlicher Freibetrag (§ 16 ErbStG)";
            table_.get_cell(2).text = "./.";
            table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.Freibetrag.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            if (Erbschaftsrechner_.Ergebnisse.Versorgungsfreibetrag != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Versorgungsfreibetrag (§ 17 ErbStG)";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.Versorgungsfreibetrag.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (Erbschaftsrechner_.Ergebnisse.FreibetragHausrat != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Freibetrag Hausrat (§ 13 Abs. 1 ErbStG)";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.FreibetragHausrat.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (Erbschaftsrechner_.Ergebnisse.FreibetragWohneigentum != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Steuerbegünstigung Wohneigentum (§ 13 Abs. 1 Nr. 4c ErbStG)";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.FreibetragWohneigentum.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (Erbschaftsrechner_.Ergebnisse.FreibetragVermieteteImmobilie != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Immobilienbegünstigung (§ 13d ErbStG)";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.FreibetragVermieteteImmobilie.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (Erbschaftsrechner_.Ergebnisse.FiktiveAusgleichsforderung != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Fiktiver Ausgleichsanspruch (§ 5 Abs.1 ErbStG)";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.FiktiveAusgleichsforderung.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }            
            if (Erbschaftsrechner_.Ergebnisse.VerschonungsAbschlagBetriebsvermoegen != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Verschonungsabschlag Betriebsvermögen (§§ 13a, 13b ErbStG)";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.VerschonungsAbschlagBetriebsvermoegen.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if(Erbschaftsrechner_.Ergebnisse.Abzugsbetrag != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Abzugsbetrag Betriebsvermögen (§ 13a Abs. 2 ErbStG)";                
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.Abzugsbetrag.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if(Erbschaftsrechner_.Ergebnisse.steuerfreieVersorgungsbezuege != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "steuerfreie Versorgungsbezüge (Renten)";
                
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.steuerfreieVersorgungsbezuege.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            if (Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Nachlassverbindlichkeiten";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            // Closes the first block with the taxable amount, in bold and with a border on the
            // amount cell.
            table_.add_row();
            table_.get_cell(1).text = Erbschaftsrechner_.Ergebnisse.BeschriftungZuVersteuern; 
            table_.get_cell(3).borders(8).text = Erbschaftsrechner_.Ergebnisse.ZuVersteuerndesErbe.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            table_.row.Font(PdfConstants.bold_font);
            // Blank spacer, then a second block laid out as a subtraction from the total estate
            // down to the payout; all its figures come from Ergebnisse and none is computed here.
            table_.add_row();
            table_.add_row();
            table_.get_cell(1).text = Erbschaftsrechner_.Ergebnisse.BeschriftungSumme;
            table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.SummeErbe.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            table_.add_row();
            table_.get_cell(1).text = Erbschaftsrechner_.Ergebnisse.BeschriftungErbschaftsteuer;
            table_.get_cell(2).text = "./.";
            table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.Steuern.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            // Liabilities appear in this block as well as among the deductions above, again only
            // when nonzero.
            if (Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten != 0)
            {
                table_.add_row();
                table_.get_cell(1).text = "Nachlassverbindlichkeiten";
                table_.get_cell(2).text = "./.";
                table_.get_cell(3).text = Erbschaftsrechner_.Ergebnisse.Verbindlichkeiten.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty);
            }
            table_.add_row();
            table_.get_cell(1).text = "Auszahlung nach Steuern";
            table_.get_cell(3).Text(Erbschaftsrechner_.Ergebnisse.AuszahlungNachSteuern.toEuroString(Finanzplaner.eStringFormatZero.ZeroIsEmpty))
                .borders(8);
            table_.row.Font(PdfConstants.bold_font);
            // Columns 2 and 3 are centered once all rows exist, so the setting covers every row.
            table_.get_column(2).HAlign(HAlignment.Center);
            table_.get_column(3).HAlign(HAlignment.Center);
            // Runs over every cell, so it has to stay after the last text is set and before Draw.
            pdf_.RedIfNeg(table_.all);            
            table_.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen_.Optionen), true);
            return table_.GetHeight();
        }        
        /// <summary>
        /// Draws the sections chosen in print_object onto the prepared wrapper and returns it;
        /// relies on the constructor having already run the calculation.
        /// </summary>
        internal DWrapper CreateDocument(erbschaftsteuer_print_object print_object)
        {
            pdf_.AddPage(PdfSharp.PageOrientation.Portrait);
            // The cursor starts at the top margin of the first page.
            _distance_top = PdfConstants.distance_border_top;

            if (print_object.is_option_set(ErbschaftsteuerPrintStrings._print_erbschaftsteuer))
            {                
                // The table is drawn straight onto the first page with no overflow check, and the
                // gap between tables is added after it.
                _distance_top += draw_table();

                _distance_top += PdfConstants.distance_between_tables;
            }
            if (print_object.is_option_set(ErbschaftsteuerPrintStrings._print_erbschaftsteuer_Grafiken))
            {
                // The first call only measures. For example, with a page height of 29.7, a bottom
                // margin of 2, a cursor at 22 and a height of 6, the total 28 exceeds 27.7, so a
                // new page is added and the cursor goes back to the top margin.
                if (_distance_top + draw_grafiken() >
                    PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf_.AddPage(PdfSharp.PageOrientation.Portrait);
                    _distance_top = PdfConstants.distance_border_top;
                }
                // The second call draws at the current cursor; no gap between tables is added
                // after the charts.
                _distance_top += draw_grafiken(true);
            }
            if (print_object.is_option_set(ErbschaftsteuerPrintStrings._print_wichtiger_hinweis_str))
            {
                var wh = new NotesSection(pdf_, einstellungen_);
                // The same measure-then-draw pattern as for the charts: Draw with false returns
                // the height without drawing.
                if (_distance_top + wh.Draw(_distance_top, false) > 
                    PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf_.AddPage(PdfSharp.PageOrientation.Portrait);
                    _distance_top = PdfConstants.distance_border_top;
                }
                _distance_top += wh.Draw(_distance_top, true);
                _distance_top += PdfConstants.distance_between_tables;
            }
            if (print_object.is_option_set(ErbschaftsteuerPrintStrings._print_notizen_str))
            {
                // Free-text notes are drawn only if they contain text; DrawNotes returns the new
                // cursor position, so it is assigned rather than added, while the gap is added
                // either way.
                if (NotesTableLayout.HasText(Erbschaftsrechner_.Eingaben.Notizen))
                {
                    _distance_top = NotesTableLayout.DrawNotes(Erbschaftsrechner_.Eingaben.Notizen, _distance_top, pdf_, einstellungen_, false, Assignment.keine, "Notizen", null);
                }
                _distance_top += PdfConstants.distance_between_tables;
            }

            // The cover page is requested through the "Deckblatt" option; the tax label is passed
            // along with it.
            var hfci = new DrawingWrapper.HeaderFooterCoverInfo(
                    print_object.is_option_set("Deckblatt"),
                    Erbschaftsrechner_.Ergebnisse.BeschriftungSteuern);
            // Runs after all sections, so every page already exists when header and footer are
            // applied; married cases are assigned to both partners, all others to none.
            pdf_.CreateHeaderFooterCoverpage(einstellungen_,
                    fall_,
                    hfci,
                    fall_.Familienstand == Finanzplaner.eFamilienstand.verheiratet ? Assignment.Beide : Assignment.keine,
                    false
                    );
            // The caller receives the drawing wrapper holding the finished pages.
            return pdf_.getDrawingWrapper();
        }
    }
}
