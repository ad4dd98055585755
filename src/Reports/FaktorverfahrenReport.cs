/*
 * Produces a PDF report on the tax-class factor method for one client case. The constructor
 * prepares the PDF wrapper and runs the calculator once, and every table method then reads the
 * stored calculator result. BuildDocument adds the first page and optionally prints master data.
 * It then lays out the factor, net and wage tax tables, the notes and the explanatory tables in a
 * fixed order, finishes with header, footer and cover, and returns the drawing wrapper. The tables
 * share their vertical position through the field currentY. Each table is first built without
 * drawing to learn its height, and a new page is started when it would pass the bottom border.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System.Collections.Generic;
using Finanzplaner.FromInterop.Pdf.Common;
using DrawingWrapper;


namespace Reports {
    /// <summary>
    /// Keeps one PDF wrapper, one case and one calculator result for its whole lifetime, and
    /// BuildDocument appends its pages to that same wrapper.
    /// </summary>
    internal sealed class FaktorverfahrenReport {
        /// <summary>
        /// Output wrapper; every table in this class is placed on the graphics returned by its
        /// GetGFXLast(), that is, on the newest page.
        /// </summary>
        cPDFWrapper_NEU_Derived pdf;
        Fall fall;
        /// <summary>
        /// Vertical layout position on the current page, starting at distance_border_top. Every
        /// table constructor reads it, and each drawn table either advances it by its height plus
        /// distance_between_tables or, after AddPage, resets it to the top border.
        /// </summary>
        double currentY = 0;
        Options optionen;
        Einstellungen einstellungen;
        /// <summary>
        /// Calculator built from the case. Its Ergebnis supplies every figure and text the tables
        /// print, so Berechnen must have run before any table method is called.
        /// </summary>
        Finanzplaner.Rechner.Faktorverfahren helper;

        internal FaktorverfahrenReport(Finanzplaner.Data.Daten daten, Finanzplaner.Data.Einstellungen _Einstellungen) {
            einstellungen = _Einstellungen;
            pdf = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            // The wrapper is prepared with two fixed strings before BuildDocument adds the first
            // page to it.
            pdf.PreparePDF("Musterberatung GmbH", "Faktorverfahren");
            fall = daten.Fall;
            helper = new Finanzplaner.Rechner.Faktorverfahren(fall);
            // Berechnen runs once here. Each table is later built twice, once to measure and once
            // to draw, and both builds read the same stored Ergebnis.
            helper.Berechnen();
            // Filled from the same settings object the wrapper received above; the table methods
            // below read einstellungen.Optionen directly.
            optionen = _Einstellungen.Optionen;
        }


        /// <summary>
        /// Translates the named options of the print object into BuildDocument flags. The
        /// explanation flag is passed as the constant true, so the explanation, advantages and
        /// important note tables are always requested on this path.
        /// </summary>
        internal DrawingWrapper.DWrapper RenderWithOptions(faktorverfahren_print_object pdf_print_object) {
            // Each flag comes from is_option_set with a fixed option name string, so these strings
            // must match the names the print object uses.
            var l_print_deckblatt   = pdf_print_object.is_option_set("Deckblatt");
            var l_print_stammdaten  = pdf_print_object.is_option_set("Stammdaten");
            var l_print_lstv        = pdf_print_object.is_option_set("Lohnsteuervergleich");
            var l_print_faktor      = pdf_print_object.is_option_set("Ergebnis Faktorverfahren");
            var l_print_notiz       = pdf_print_object.is_option_set("Ergebnis Faktorverfahren");

            return this.BuildDocument(l_print_deckblatt, l_print_stammdaten, l_print_lstv, l_print_faktor, true, l_print_notiz);
        }

       
        /// <summary>
        /// All parameters default to true, so a call without arguments requests every section. The
        /// sections follow a fixed order: master data, factor determination and net comparison,
        /// wage tax comparison, notes, then explanation, advantages and important note.
        /// </summary>
        internal DrawingWrapper.DWrapper BuildDocument(bool print_deckblatt = true, bool print_stammdaten = true, bool print_lstv = true, bool print_faktor = true, bool print_erlaeuterung = true, bool print_note = true) {
            // Reset here so that the layout begins at the top border before the first page is
            // added.
            this.currentY = PdfConstants.distance_border_top;

            // A page must exist before any table is built, because every table draws on
            // pdf.GetGFXLast(), the graphics of the last page.
            pdf.AddPage();
            // Assigned only at the end, after all content pages have been added.
            HeaderFooterCoverInfo hfci;

            if (print_stammdaten) {
                // The constructor arguments set every flag first. The assignments below then
                // override the sections that matter for this report, so showing or hiding a master
                // data section only needs one of those lines changed.
                var printoption = new stammdaten_bools(true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, true, false, true, true, true, false, true, true, true, false, true, true, true, true, true);

                printoption.print_persoenliche_daten              = true;
                printoption.print_kontaktdaten                    = false;
                printoption.print_einkommensdaten                 = true;
                printoption.print_krankenversicherung             = true;
                printoption.print_ruhestandsvorgaben              = false;
                printoption.print_krankenversicherung_ruhestand   = false;
                printoption.print_kinder                          = true;
                printoption.print_bruttoeinkuenfte                = true;
                printoption.print_versicherugsliste               = false;
                printoption.print_einnahmen_ausgaben              = false;
                printoption.print_zusatzangaben                   = false;
                printoption.print_notizen                         = false;
                printoption.print_gp                              = false;
                printoption.print_erm_zve                         = false;

                var stammdatenDrucker = new MasterDataPrinter();
                // Master data start at the top border of the first page, and the returned position
                // becomes currentY, so the later tables continue below them. If print_stammdaten
                // is false, currentY stays at distance_border_top.
                currentY = stammdatenDrucker.fill_page(fall, einstellungen, pdf, PdfConstants.distance_border_top, printoption, null);

            }

            // The factor, net and wage tax tables appear only when the calculator marks its result
            // as visible. The notes and the explanatory tables below are printed regardless of
            // this check.
            if (helper.Ergebnis.ZeigeErgebnis == eVisibility.Visible) {
                // print "Ermittlung des Faktors" and "Nettovergleich"
                if (print_faktor) {
                    // The returned position replaces currentY; page breaks inside the call may already
                    // have reset it to the top border.
                    currentY = ErmittlungUndNettovergleichDraw(drawImmediatly: true);
                }

                // print "Lohnsteuervergleich" (on the next page if it does not fit)
                if (print_lstv) {
                    // Measure first, then draw: the call with drawImmediatly false only lays the
                    // table out at the current currentY and returns its height. If the table would reach
                    // past the bottom border, a new page is started and currentY is reset to the top
                    // border before the real draw.
                    if (this.currentY + LohnsteuervergleichTabelleDraw(drawImmediatly: false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                        this.pdf.AddPage();
                        this.currentY = PdfConstants.distance_border_top;
                    }
                    // The table is built a second time here, now at the possibly reset currentY. currentY then
                    // moves past its height plus the fixed gap between tables.
                    this.currentY += this.LohnsteuervergleichTabelleDraw(drawImmediatly: true) + PdfConstants.distance_between_tables;
                }

            }

            // print notes?
            if (print_note) {
                // Notes are drawn only when HasText reports content, so an empty note field adds
                // no table. DrawNotes returns the new position, which replaces currentY.
                if (NotesTableLayout.HasText(fall.NotizenFaktorverfahren)) {
                    currentY = NotesTableLayout.DrawNotes(fall.NotizenFaktorverfahren, currentY, pdf, einstellungen, false, Assignment.keine, "Notizen", null);
                }
            }

            // print explanation, advantages and important note (each on a new page if needed)
            if (print_erlaeuterung) {
                // Example: if currentY is 22, the measured height is 6 and page_height minus
                // distance_border_bottom were 27.7, then 28 exceeds 27.7. A new page is started
                // and the table is drawn at the top border instead.
                if (currentY + FaktorverfahrenDraw(drawImmediatly: false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    this.pdf.AddPage();
                    this.currentY = PdfConstants.distance_border_top;
                }
                this.currentY += this.FaktorverfahrenDraw(drawImmediatly: true) + PdfConstants.distance_between_tables;

                // Same check for the advantages table, now measured at the position left behind by
                // the explanation table and its gap.
                if (currentY + VorteileDFaktorverfahrenDraw(drawImmediatly: false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    this.pdf.AddPage();
                    this.currentY = PdfConstants.distance_border_top;
                }
                this.currentY += this.VorteileDFaktorverfahrenDraw(drawImmediatly: true) + PdfConstants.distance_between_tables;

                // The important note table is checked and placed last. Its trailing gap is still
                // added to currentY even though no further table follows in this method.
                if (currentY + WichtigerHinweisTabelleDraw(drawImmediatly: false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                    this.pdf.AddPage();
                    this.currentY = PdfConstants.distance_border_top;
                }
                this.currentY += this.WichtigerHinweisTabelleDraw(drawImmediatly: true) + PdfConstants.distance_between_tables;
            }


            // Built only after all content pages have been added, and it receives the cover flag
            // together with the report title.
            hfci = new HeaderFooterCoverInfo(print_deckblatt, "Faktorverfahren");
            
            pdf.CreateHeaderFooterCoverpage(einstellungen, fall, hfci);

            // RenderWithOptions passes this result on unchanged to its caller.
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Die Tabelle "Das Faktorverfahren" draw, gibt benötigte höhe zurück
        /// </summary>
        double FaktorverfahrenDraw(bool drawImmediatly = true) {
            // A single column of full table width. The table is anchored at currentY as it stands
            // when the table is constructed, which is why callers reset currentY before the
            // second, drawing build.
            var tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, this.currentY),
                                pdf.GetGFXLast(), PdfConstants.table_width,
                                "Das Faktorverfahren", false);
            //***********************************************************************
            //              Zeile "Das Faktorverfahren" "Erklärung"
            tab.add_row();
            tab.get_cell(1).Text(helper.Ergebnis.ErläutertungFaktorverfahren).Width(PdfConstants.table_width);
            // The error row is added only when FehlerText differs from the empty string. Because
            // it raises the returned height, the page-break check in BuildDocument accounts for
            // it.
            if (helper.Ergebnis.FehlerText != string.Empty) {
                tab.add_row();
                tab.get_cell(1).Text(helper.Ergebnis.FehlerText).FgColor(XColors.Red).Font(PdfConstants.bold_font);
            }
            tab._draw_border = true;
            tab._draw_border_caption_blue = false;
            tab._draw_border_only_caption = true;
            // When drawImmediatly is false the table is only built. GetHeight below still reports
            // the height that the page-break check needs.
            if (drawImmediatly) tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            return tab.GetHeight();
        }

        ///<summary>
        /// Die Tabelle "Vorteile des Faktorverfahrens", gibt benötigte höhe zurück
        ///</summary>
        double VorteileDFaktorverfahrenDraw(bool drawImmediatly = true) {
            // Tabelle  "Vorteile des Faktorverfahrens" __________________________
            var tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { .5, 15.7 }, new XPoint(PdfConstants.distance_border_left, this.currentY),
                                          pdf.GetGFXLast(), PdfConstants.table_width,
                                          "Vorteile des Faktorverfahrens", false);
            // Zeile "Vorteile des Faktorverfahrens: überschrift"
            if (drawImmediatly) { 
                // The outline entry is added only on the drawing pass. Since each table is built
                // twice, an unconditional call would add a second outline entry for the same
                // table.
                pdf.add_outline(tab.headline);
            }
            //***********************************************************************
            //              Zeile "Vorteile des Faktorverfahrens : 1.Vorteil"
            tab.add_row(); //row "Vorteil 1:";
            // The column widths are .5 and 15.7: a narrow column holding a vertically centred dash
            // as a bullet, and a wide column holding the advantage text.
            tab.get_cell(1).VAlign(VAlignment.MIDDLE).text = "-";
            tab.get_cell(2).text = helper.Ergebnis.Vorteil2;
            //***********************************************************************
            //              Zeile "Vorteile des Faktorverfahrens : 2.Vorteil"
            tab.add_row(); //row "Vorteil 2:";
            tab.get_cell(1).VAlign(VAlignment.MIDDLE).text = "-";
            tab.get_cell(2).text = helper.Ergebnis.Vorteil3;

            //***********************************************************************
            //              Zeile "Vorteile des Faktorverfahrens : 3.Vorteil"
            tab.add_row(); //row "Vorteil 3:";
            tab.get_cell(1).VAlign(VAlignment.MIDDLE).text = "-";
            tab.get_cell(2).text = helper.Ergebnis.Vorteil4;

            //***********************************************************************
            //              Zeile "Vorteile des Faktorverfahrens : 4.Vorteil"
            tab.add_row(); //row "Vorteil 4:";
            tab.get_cell(1).VAlign(VAlignment.MIDDLE).text = "-";
            tab.get_cell(2).text = helper.Ergebnis.Vorteil5;
            //***********************************************************************
            //      Tabelle "Vorteile des Faktorverfahrens"
            tab.all.Font(PdfConstants.default_font_10);
            tab._draw_border = true;
            tab._draw_border_caption_blue = false;
            tab._draw_border_only_caption = true;
            if (drawImmediatly) tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            return tab.GetHeight();
        }
        ///<summary>
        /// Die Tabelle  "Wichtiger Hinweis" __________________________
        /// gibt benötigte höhe zurück
        ///</summary>
        double WichtigerHinweisTabelleDraw(bool drawImmediatly = true) {
            var tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { .5, 15.7 }, new XPoint(PdfConstants.distance_border_left, this.currentY),
                                          pdf.GetGFXLast(), PdfConstants.table_width,
                                          "Wichtiger Hinweis", false);
            if (drawImmediatly) {
                pdf.add_outline(tab.headline);
            }
            tab.add_row();
            // A single row whose cell is set to width 16, much wider than the first column of .5,
            // so the note text gets almost the full table width.
            tab.get_cell(1).Text(helper.Ergebnis.Hinweis2).Font(PdfConstants.default_font_10).Width(16);
            //      Tabelle "Wichtiger Hinweis"
            tab._draw_border = true;
            tab._draw_border_caption_blue = false;
            tab._draw_border_only_caption = true;
            if (drawImmediatly) tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            return tab.GetHeight();
        }
        ///<summary>
        /// - Die Tabelle  "Lohnsteuervergleich" 
        /// gibt benötigte höhe zurück
        ///</summary>
        double LohnsteuervergleichTabelleDraw(bool drawImmediatly = true) {
            // 16.5 is split into seven equal units of about 2.357. The label column takes three
            // units (about 7.071) and the four value columns one unit each, so the five widths add
            // up to 16.5. The other two comparison tables use the same split.
            double column_width    = 16.5 / 7;
            double column_width_x3 = column_width * 3;
            var tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                                       new List<double> { column_width_x3, column_width, column_width, column_width, column_width }, 
                                       new XPoint(PdfConstants.distance_border_left, this.currentY),
                                          pdf.GetGFXLast(), PdfConstants.table_width,
                                          "Lohnsteuervergleich", false);
            if (drawImmediatly) {
                var outline = pdf.add_outline(tab.headline);
            }
            //***********************************************************************
            //      Tabelle ... Zeile "Lohnsteuervergleich"
            tab.add_row();
            // The header row leaves the first cell empty, above the row labels.
            tab.get_cell(2).text = "Kunde";
            tab.get_cell(3).text = "Partner";
            tab.get_cell(4).text = "Summe";
            // The line break splits this header over two lines, and the bottom alignment set on
            // this row keeps it level with the one-line headers.
            tab.get_cell(5).text = "Differenz\r\nzu EkSt";
            tab.row.Font(PdfConstants.not_so_small_font_bold).Set_Border_TB().VAlign(VAlignment.BOTTOM);
            //***********************************************************************
            //      Tabelle ... Zeile "Geschätzte Jahres-Einkommensteuer (ESt) nach Splittingtabelle" "Kunde" "Partner" "Summe"
            tab.add_row();
            // The year is taken from the case's Prognosedatum, so the label follows the forecast
            // date and not the current date.
            tab.get_cell(1).text = "Geschätzte Jahres-EInkommensteuer (EkSt) nach Splittingtabelle " + fall.Prognosedatum.Year.ToString();
            tab.get_cell(4).text = helper.Ergebnis.EKsT_nach_Splittingtabelle.toEuroString();
            // Only the Summe column carries a value in this row, and the difference column shows a
            // dash.
            tab.get_cell(5).text = "-";
            // Alternate rows get the odd-row colour to give striped shading. The theme option
            // chooses between the two colour constants.
            tab.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            //***********************************************************************
            //      Tabelle ... Zeile "Steuerklasse III / V" "Kunde" "Partner" "Summe"
            tab.add_row();
            tab.get_cell(1).text = "Steuerklasse III / V";
            // Kunde and Partner are shown in opposite classes within the row, with the client in
            // class III and the partner in class V. Summe and Differenz read the class III fields.
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Steuern_Stkl3.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Steuern_Stkl5.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Steuern_Stkl3.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz.Steuern_Stkl3.toEuroString();
            //***********************************************************************
            //      Tabelle ... Zeile "Steuerklasse IV / IV(ohne Faktor)" "Kunde" "Partner" "Summe"
            tab.add_row();
            tab.get_cell(1).text = "Steuerklasse IV / IV (ohne Faktor)";
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            //***********************************************************************
            //      Tabelle ... Zeile "Steuerklasse V / III" "Kunde" "Partner" "Summe"
            tab.add_row();
            tab.get_cell(1).text = "Steuerklasse V / III";
            // This is the mirrored pairing of the class III / V row, with the client in class V
            // and the partner in class III.
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Steuern_Stkl5.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Steuern_Stkl3.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Steuern_Stkl5.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz.Steuern_Stkl5.toEuroString();
            //***********************************************************************
            //      Tabelle ... Zeile "Steuerklasse VI / IV(mit Faktor)" "Kunde" "Partner" "Summe"
            tab.add_row();
            tab.get_cell(1).text = "Steuerklasse VI / IV (mit Faktor)";
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            //***********************************************************************
            //      Tabelle Zeile "Entscheidung ?" ""  ""  ""  ""
            tab.add_row();
            tab.add_row();
            // The conclusion cell is given the full table width, so its text is not confined to
            // the width of the label column.
            var cbg = tab.get_cell(1).Text(helper.Ergebnis.FazitLohnsteuervergleich).Font(PdfConstants.default_font_10).FgColor(XColors.Black).Width(PdfConstants.table_width);
            // The four value columns are right-aligned, and the label column keeps its default
            // alignment.
            tab.get_column(2).HAlign(HAlignment.RIGHT);
            tab.get_column(3).HAlign(HAlignment.RIGHT);
            tab.get_column(4).HAlign(HAlignment.RIGHT);
            tab.get_column(5).HAlign(HAlignment.RIGHT);
            //      Tabelle _________   "Lohnsteuervergleich"
            tab._draw_border = true;
            tab._draw_border_caption_blue = false;
            tab._draw_border_only_caption = true;
            // RedIfNeg receives all cells only after every text has been filled in, so it sees the
            // final values.
            pdf.RedIfNeg(tab.all);
            // All cells are bottom-aligned, so wrapped labels and single-line amounts line up at
            // the foot of each row.
            tab.all.VAlign(VAlignment.BOTTOM);
            if (drawImmediatly) tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

            return tab.GetHeight();
        }

        /// <summary>
        /// Builds the table "Ermittlung des Faktors" at the current currentY and returns its height,
        /// drawing it only if drawImmediatly is set.
        /// </summary>
        double ErmittlungFaktorDraw(bool drawImmediatly = true) {
            double column_width    = 16.5 / 7;
            double column_width_x3 = column_width * 3;
            // fs starts at zero, so the table sits at currentY and the return value equals the table
            // height.
            double fs = 0;
            //Tabelle __________________
            //      Tabelle ... Zeile "Ermittlung des Faktors"
            var tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                                       new List<double> { column_width_x3, column_width, column_width, column_width, column_width }, new XPoint(PdfConstants.distance_border_left, this.currentY + fs),
                                                   pdf.GetGFXLast(), PdfConstants.table_width,
                                                   "Ermittlung des Faktors", false);
            if (drawImmediatly) {
                pdf.add_outline(tab.headline);
            }
            tab.add_row();
            tab.get_cell(2).text = "Kunde";
            tab.get_cell(3).text = "Partner";
            tab.get_cell(4).text = "Summe";
            tab.get_cell(5).text = "Differenz\r\nzu EkSt";
            tab.row.Font(PdfConstants.not_so_small_font_bold).VAlign(VAlignment.BOTTOM).Set_Border_TB();

            tab.add_row();
            // Unlike the same row in the wage tax comparison, this label ends with an asterisk
            // marker.
            tab.get_cell(1).text = "Geschätzte Jahres-Einkommensteuer (EkSt) nach Splittingtabelle " + fall.Prognosedatum.Year.ToString() + "*";
            tab.get_cell(4).text = helper.Ergebnis.EKsT_nach_Splittingtabelle.toEuroString();
            tab.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);

            tab.add_row();
            tab.get_cell(1).text = "Steuerklasse IV / IV (ohne Faktor)";
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Steuern_Stkl4_ohne_Faktor.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz.Steuern_Stkl4_ohne_Faktor.toEuroString();

            tab.add_row();
            tab.get_cell(1).text = "Daraus ermittelter Faktor (gerundet auf drei Nachkommastellen)";
            // The format "0.000" rounds to three decimals: 0.95867 becomes 0.959. The decimal
            // separator follows the current culture, so a German culture prints 0,959.
            tab.get_cell(5).text = helper.Ergebnis.Faktor.ToString("0.000");
            tab.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);

            tab.add_row();
            // The same formatted factor is repeated in this label, so the label always matches the
            // factor row above it.
            tab.get_cell(1).text = "Steuerklasse IV / IV (mit Faktor " + helper.Ergebnis.Faktor.ToString("0.000") + ")";
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz.Steuern_Stkl4_mit_Faktor.toEuroString();
            tab.get_column(1).HAlign(HAlignment.LEFT);
            tab.get_column(2).HAlign(HAlignment.RIGHT);
            tab.get_column(3).HAlign(HAlignment.RIGHT);
            tab.get_column(4).HAlign(HAlignment.RIGHT);
            tab.get_column(5).HAlign(HAlignment.RIGHT);

            tab.add_row();
            tab.add_row();
            // The FazitFaktor conclusion comes after an empty spacer row and is given the full
            // table width.
            tab.get_cell(1).Text(helper.Ergebnis.FazitFaktor).Font(PdfConstants.default_font_10).FgColor(XColors.Black).Width(PdfConstants.table_width);
            //      Tabelle _________   "Ermittlung des Faktors"

            tab._draw_border = true;
            tab._draw_border_caption_blue = false;
            tab._draw_border_only_caption = true;
            pdf.RedIfNeg(tab.all);
            tab.all.VAlign(VAlignment.BOTTOM);
            if (drawImmediatly) tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);
            fs += tab.GetHeight();
            return fs;
        }
        ///<summary>
        /// Die Tabelle "Nettovergleich", gibt benötigte höhe zurück
        ///</summary>
        double NettovergleichTabelleDraw(bool drawImmediatly = true) {
            double column_width    = 16.5 / 7;
            double column_width_x3 = column_width * 3;
            var tab = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                                       new List<double> { column_width_x3, column_width, column_width, column_width, column_width }, new XPoint(PdfConstants.distance_border_left, this.currentY),
                                                   pdf.GetGFXLast(), PdfConstants.table_width,
                                                   "Nettovergleich", false);
            if (drawImmediatly) {
                pdf.add_outline(tab.headline);
            }
            tab.add_row();
            tab.get_cell(2).text = "Kunde";
            tab.get_cell(3).text = "Partner";
            tab.get_cell(4).text = "Summe";
            tab.get_cell(5).text = "Differenz";
            tab.row.Font(PdfConstants.not_so_small_font_bold).Set_Border_TB().VAlign(VAlignment.BOTTOM);

            tab.add_row();
            // The label of this baseline row comes from the calculator result, unlike the fixed
            // labels in the other comparison tables.
            tab.get_cell(1).text = helper.Ergebnis.Beschriftung_Stkl_ohne_Faktor;
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Netto_aktuell.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Netto_aktuell.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Netto_aktuell.toEuroString();
            // The baseline row shows a dash for the difference. The only difference amount appears
            // in the factor row, taken from Differenz_Netto.
            tab.get_cell(5).text = "-";
            tab.row.BgColor(einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);

            tab.add_row();
            tab.get_cell(1).text = "Steuerklasse IV / IV (mit Faktor " + helper.Ergebnis.Faktor.ToString("0.000") + ")";
            tab.get_cell(2).text = helper.Ergebnis.Kunde.Netto_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(3).text = helper.Ergebnis.Partner.Netto_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(4).text = helper.Ergebnis.Summe.Netto_Stkl4_mit_Faktor.toEuroString();
            tab.get_cell(5).text = helper.Ergebnis.Differenz_Netto.toEuroString();

            tab.add_row();
            tab.add_row();
            // The "Fazit: " prefix is added here, while the other two conclusion rows print their
            // text without a prefix.
            var cbg = tab.get_cell(1).Text("Fazit: " + helper.Ergebnis.FazitNetto).Font(PdfConstants.default_font_10).FgColor(XColors.Black).Width(PdfConstants.table_width);
            tab.get_column(1).HAlign(HAlignment.LEFT);
            tab.get_column(2).HAlign(HAlignment.RIGHT);
            tab.get_column(3).HAlign(HAlignment.RIGHT);
            tab.get_column(4).HAlign(HAlignment.RIGHT);
            tab.get_column(5).HAlign(HAlignment.RIGHT);

            tab._draw_border_caption_blue = false;
            tab._draw_border_only_caption = true;
            tab._draw_border = true;
            pdf.RedIfNeg(tab.all);
            tab.all.VAlign(VAlignment.BOTTOM);
            if (drawImmediatly) tab.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

            return tab.GetHeight();
        }

        ///<summary>
        /// Die Tabellen "Ermittlung des Faktors" und "Nettovergleich" (jeweils ggfs. auf neuer Seite),
        /// gibt die neue Position zurück
        ///</summary>
        double ErmittlungUndNettovergleichDraw(bool drawImmediatly = true) {
            // Same measure-then-draw pattern as in BuildDocument. ErmittlungFaktorDraw places its
            // table at this.currentY, so the reset must happen before the drawing call.
            if (currentY + ErmittlungFaktorDraw(drawImmediatly: false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                // Each of the two tables is checked on its own, so the factor table and the net
                // table can end up on different pages.
                this.pdf.AddPage();
                this.currentY = PdfConstants.distance_border_top;
            }
            // This method moves this.currentY itself and also returns it. The caller's assignment of the
            // return value to currentY is therefore consistent with the field.
            this.currentY += this.ErmittlungFaktorDraw(drawImmediatly: true) + PdfConstants.distance_between_tables;

            // The net table is measured at the position left after the factor table and its gap,
            // which may already be on a new page.
            if (currentY + NettovergleichTabelleDraw(drawImmediatly: false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                this.pdf.AddPage();
                this.currentY = PdfConstants.distance_border_top;
            }
            this.currentY += this.NettovergleichTabelleDraw(drawImmediatly: true) + PdfConstants.distance_between_tables;
            // The returned position includes the trailing distance_between_tables after the net
            // table.
            return this.currentY;
        }

    }

}
