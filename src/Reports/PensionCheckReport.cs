/*
 * Builds a PDF pension check report for one or both adults of a case and returns its drawing
 * wrapper. The constructor prepares the PDF. BuildDocument then runs Calculate for the current
 * assignment, which fills the adult and result fields that every block method reads. Each block
 * method runs twice: first with draw false, only to measure its height, then with draw true to
 * render at _y. BuildDocument adds a page whenever a measured block would cross the bottom margin.
 * The header, footer and cover pages are created last, after all content pages exist.
 */
using System.Collections.Generic;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using DrawingWrapper;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;

namespace Reports
{
        internal sealed class PensionCheckReport {
            
            /// <summary>
            /// Result of the most recent Calculate call; the evaluation, diagram and hints blocks
            /// read their texts and figures from it.
            /// </summary>
            private RentencheckErgebnis m_Ergebnis;
            private Rentencheck m_Rentencheck;
            /// <summary>
            /// The adult currently being printed, chosen in Calculate from _Zuordnung; the intro
            /// block and the notes read this person's data.
            /// </summary>
            private Fall m_Fall;
            private Erwachsener m_Erwachsener;
            private Einstellungen m_Einstellungen;
            
            private cPDFWrapper_NEU_Derived m_PdfWrapper;
            /// <summary>
            /// Selects customer or partner for Calculate and for the block headlines; BuildDocument
            /// changes it between passes.
            /// </summary>
            private Assignment _Zuordnung;
            /// <summary>
            /// Holds the "Kunde und Partner drucken" option for the whole build; headlines and
            /// notes use it to label the person.
            /// </summary>
            bool _BothPersons;
            /// <summary>
            /// Vertical position of the next block on the current page, in the same units as the
            /// PdfConstants margins; each block is placed at this value.
            /// </summary>
            double _y;
            
            internal PensionCheckReport(Daten daten, Einstellungen einstellungen) {
                this.m_Einstellungen = einstellungen;
                this.m_Fall = daten.Fall;

                // The wrapper owns the page list and graphics; every table, chart and legend draws
                // through its last graphics object.
                this.m_PdfWrapper = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(this.m_Einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
                m_PdfWrapper.PreparePDF("VelsaVik GmbH", "Altersrenten-Check GRV");
            }
            
            /// <summary>
            /// Must run after _Zuordnung is set and before any block method, because the blocks
            /// read m_Erwachsener and m_Ergebnis without checking them. Any assignment other than
            /// Kunde selects the partner.
            /// </summary>
            internal void Calculate() {
                m_Erwachsener = _Zuordnung == Assignment.Kunde ? m_Fall.Kunde : m_Fall.Partner;
                
                this.m_Rentencheck = new Rentencheck(m_Fall);
                m_Rentencheck.Zuordnung = _Zuordnung;
                m_Rentencheck.Berechnen();
                
                this.m_Ergebnis = m_Rentencheck.Ergebnis;
            }
            
            /// <summary>
            /// Control flow, traced: with both persons requested and at least two persons, pass one
            /// prints the customer, switches to Partner and recalculates; print_both flips to
            /// false, so the loop repeats once for the partner, then flips to true and breaks. With
            /// one person, or without the option, print_both starts false, flips to true and breaks
            /// after one pass. With the option but fewer than two persons, it flips to false and
            /// the while condition ends the loop.
            /// </summary>
            internal DWrapper BuildDocument(rentencheck_print_object print) {
                
                var print_both = print.is_option_set("Kunde und Partner drucken");
                _BothPersons = print_both;
                
                // The customer goes first only when both persons are printed and the case has at
                // least two; otherwise the case's single-calculator assignment decides.
                _Zuordnung = print_both && m_Fall.AnzahlPersonen >= 2 ? Assignment.Kunde : m_Fall.Zuordnungen.EinzelrechnerZuordnung;
                Calculate();
                
                m_PdfWrapper.AddPage();
                
                // Content starts on a fresh page at the top margin.
                _y = PdfConstants.distance_border_top;

                do {
                    if (print.is_option_set("Auswertung")) {
                        // Measuring pass: draw false builds the table at the current _y without
                        // adding an outline entry or drawing, so the height can be checked against
                        // the bottom margin first.
                        if (_y + get_grv_intro_block_height(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                            m_PdfWrapper.AddPage();
                            _y = PdfConstants.distance_border_top;
                        }

                        // Drawing pass at the possibly reset _y; the cursor then moves past the
                        // block plus the standard gap between tables.
                        _y += get_grv_intro_block_height() + PdfConstants.distance_between_tables;

                        if (_y + print_bescheinigung_intro_block(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                            m_PdfWrapper.AddPage();
                            _y = PdfConstants.distance_border_top;
                        }

                        _y += print_bescheinigung_intro_block() + PdfConstants.distance_between_tables;
                    }

                    if (print.is_option_set("Diagramm")) {
                        // Adds a small extra gap before the chart block; get_diagramm_block_height
                        // also shifts its table up by its own offset.
                        _y += 0.5;

                        if (_y + get_diagramm_block_height(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                            m_PdfWrapper.AddPage();
                            _y = PdfConstants.distance_border_top;
                        }

                        _y += get_diagramm_block_height() + PdfConstants.distance_between_tables;
                    }

                    if (print.is_option_set("Notizen")) {
                        if (NotesTableLayout.HasText(m_Erwachsener.Rentenangaben.NotizenRentencheck)) {
                            // DrawNotes returns the new vertical position, so it replaces _y
                            // instead of adding to it. The assignment is passed only when both
                            // persons are printed, so a single-person report gets no person label.
                            _y = NotesTableLayout.DrawNotes(m_Erwachsener.Rentenangaben.NotizenRentencheck, _y, m_PdfWrapper, m_Einstellungen, 
                                                                        false, _BothPersons ? _Zuordnung : Assignment.keine, "Notizen", null);
                        }
                    }

                    // Recalculates for the partner at the end of the first pass, so the second
                    // pass reads the partner's data. In the second pass print_both is already
                    // false, so this does not run again.
                    if (print_both && m_Fall.AnzahlPersonen >= 2) {
                        _Zuordnung = Assignment.Partner;
                        Calculate();
                    }

                    print_both = !print_both;
                    if (print_both) {
                        break;
                    }
                } while (m_Fall.AnzahlPersonen >= 2);
            
                // Runs once after the loop and uses the current m_Ergebnis, which after a
                // two-person run belongs to the partner.
                if (print.is_option_set("Wichtige Hinweise")) {
                    if (_y + get_wichtige_hinweise_block_height(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom) {
                        m_PdfWrapper.AddPage();
                        _y = PdfConstants.distance_border_top;
                    }

                    _y += get_wichtige_hinweise_block_height() + PdfConstants.distance_between_tables;
                }

                var header_footer_cover = new HeaderFooterCoverInfo(print.is_option_set("Deckblatt"), print.is_option_set("Inhaltsverzeichnis"), "Altersrenten-Check GRV");
                // Runs after all content pages have been added. It receives Beide only when both
                // persons were printed for a case with at least two; otherwise it gets the
                // single-calculator assignment.
                m_PdfWrapper.CreateHeaderFooterCoverpage(m_Einstellungen, m_Fall, header_footer_cover, _BothPersons && m_Fall.AnzahlPersonen >= 2 ? Assignment.Beide : m_Fall.Zuordnungen.EinzelrechnerZuordnung);

                return m_PdfWrapper.getDrawingWrapper();
            }
            
            /// <summary>
            /// Single-column table of fixed hint texts: a bold heading followed by its body, for
            /// the result's hint, taxation and calculation basis. Returns the table height; with
            /// draw false nothing is drawn and no outline entry is added.
            /// </summary>
            private double get_wichtige_hinweise_block_height(bool draw = true) {
                var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), new List<double>(){               16.5   },
                                             new XPoint(PdfConstants.distance_border_left, _y), m_PdfWrapper.GetGFXLast(), PdfConstants.table_width,
                                             "Wichtiger Hinweis");

                if (draw) {
                    m_PdfWrapper.add_outline(table.headline);
                }

                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text = m_Ergebnis.HichtigerHinweis1;

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.HichtigerHinweis2;


                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text = "Besteuerung der Rente";

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.HinweisSteuern;

                table.add_row();
                table.get_cell(1).Font(PdfConstants.bold_font).text = m_Ergebnis.Berechnungsgrundlagen1;

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.Berechnungsgrundlagen2;

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.Berechnungsgrundlagen3;

                // The returned column object is not used; the call is made for its alignment
                // setting.
                var column1 = table.get_column(1).HAlign(HAlignment.Left);

                if (draw) {
                    table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), true);
                }
                
                return table.GetHeight();
            }
            
            /// <summary>
            /// Table whose first row is reserved for the bar chart and whose second row holds the
            /// result's conclusion. The table is placed h_offset above _y and that offset is
            /// subtracted from the returned height, so the caller's cursor moves by the net height.
            /// Example: with a table height of 12, _y advances by 10.9 plus the table gap.
            /// </summary>
            private double get_diagramm_block_height(bool draw = true) {
                var h_offset = 1.1;
                
                var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), new List<double>(){   17.1   },
                                             new XPoint(PdfConstants.distance_border_left, _y - h_offset), m_PdfWrapper.GetGFXLast(), PdfConstants.table_width,string.Empty);

                table.add_row();
                // Set after the first row is added, giving the chart row a height of 8.2.
                table.row_height = 8.2;

                table.set_chart_row();

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.Fazit;
                
                var chart_data = new ChartData(m_Ergebnis.DiagrammDaten, true, eBarLabelType.EuroWithAutoTextTop);
                chart_data.use_big_label_font = true;
                chart_data.force_drawing_every_label = true;

                var charrtRect = table.get_chart_row_rect(0);

                // The bars sit inside the chart row, inset 1.5 from the left, top and right and
                // 2.4 from the bottom. The bottom strip holds the legend.
                var BarChartRectangle = new XRect(new XPoint(charrtRect.Left + ((1.5)), charrtRect.Top + 1.5), 
                                              new XPoint(charrtRect.Right - 1.5, charrtRect.Bottom - 2.4));
                
                // Legend band starting 1.5 below the bar area and 1 unit tall, ending 0.1 below
                // the chart row's bottom edge. It is 7 narrower on the right than the bars.
                var LegendRectangle = new XRect(new XPoint(BarChartRectangle.Left + ((0)), BarChartRectangle.Bottom + 1.5), 
                                            new XPoint(BarChartRectangle.Right - 7, BarChartRectangle.Bottom + 2.5));

                chart_data.reverse_label_order = false;

                string title = string.Empty;
                title = m_Ergebnis.Diagrammtitel;

                // The chart and legend are built on both passes but drawn only when draw is true,
                // so measuring has no visible effect.
                var bar_chart = new BarChart_ALT(m_Einstellungen, m_PdfWrapper.GetGFXLast(), BarChartRectangle, chart_data, title, false, 0);

                var legend = new Legend_NEU(m_Einstellungen, m_PdfWrapper.GetGFXLast(), LegendRectangle, chart_data, columns: 1, legend_style: Legend_NEU.legend_style.normal);

                if (draw) {
                    // The table is drawn first so that the bars and legend are painted on top of
                    // it.
                    table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen),true);
                    bar_chart.Draw();
                    legend.Draw();
                }
                
                return table.GetHeight() - h_offset;
            }
            
            
            /// <summary>
            /// Personal base data of the current adult: birth date and age, regular and desired
            /// retirement start with month and year, date of the pension statement, entitlements,
            /// net salary, inflation, and the KVdR obligation. Column three (width 0.1) is a narrow
            /// spacer that is never filled; the age and date notes go to column four.
            /// </summary>
            private double get_grv_intro_block_height(bool draw = true) {
                var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), new List<double> {         9.5,            4.5,         0.1,        3},
                                             new XPoint(PdfConstants.distance_border_left, _y), m_PdfWrapper.GetGFXLast(), PdfConstants.table_width,
                                             PrintHelpers.getHeadline("Altersrentencheck", _Zuordnung, _BothPersons), false);

                if (draw) {
                    var ist_close_all = m_PdfWrapper.add_outline(table.headline);
                }

                table.add_row();
                table.get_cell(1).text = "Geburtsdatum";
                table.get_cell(2).text = m_Erwachsener.Geburtsdatum.ToShortDateString();
                table.get_cell(4).text = "= " + m_Erwachsener.Ergebnisse.Alter.ToShortString(false);

                table.add_row();
                table.get_cell(1).text = "Abschlagsfreier Rentenbeginn (Regelaltersgrenze)";
                table.get_cell(2).text = m_Erwachsener.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.ToString();
                table.get_cell(4).text = "in " + m_Erwachsener.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt.ToString("MM yyyy");

                table.add_row();
                table.get_cell(1).text = "Gewünschter Rentenbeginn";
                table.get_cell(2).text = m_Erwachsener.Rentenangaben.GewuenschterRentenbeginn.ToString();
                table.get_cell(4).text = "in " + m_Erwachsener.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM yyyy");

                table.add_row();
                table.get_cell(1).text = "Datum der Renteninformation";
                // This row and the following ones fill only the label and value columns.
                table.get_cell(2).text = m_Erwachsener.Rentenangaben.Rentenauskunft_vom.ToString("MM.yyyy");

                table.add_row();
                table.get_cell(1).text = "bereits erreichte Rentenanwartschaft Stand heute";
                table.get_cell(2).text = m_Erwachsener.Rentenangaben.bislang_erreichte_Rentenanwartschaft.toEuroString();

                table.add_row();
                table.get_cell(1).text = "Regelaltersrente gemäß Renteninformation";
                table.get_cell(2).text = m_Erwachsener.Rentenangaben.Rente_gem_BfA_Auskunft.toEuroString();

                table.add_row();
                table.get_cell(1).text = "Aktueller Nettomonatsverdienst";
                table.get_cell(2).text = m_Erwachsener.Gehaltsangaben.NettoGehalt.toEuroString();

                table.add_row();
                table.get_cell(1).text = "Teuerungsrate bis Rentenbeginn";
                table.get_cell(2).text = m_Erwachsener.Rentenangaben.Inflationsrate.toProzentString();

                table.add_row();
                table.get_cell(1).text = "KVdR-Pflicht im Ruhestand";
                // Prints "Ja" or "Nein" for the boolean.
                table.get_cell(2).text = (m_Erwachsener.Rentenangaben.KVdR_Pflicht_im_Ruhestand) ? "Ja" : "Nein";

                var column1 = table.get_column(1).HAlign(HAlignment.Left);
                var column2 = table.get_column(2).HAlign(HAlignment.Right);

                if (draw) {
                    table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), true);
                }
                
                return table.GetHeight();
            }
            
            /// <summary>
            /// Evaluation table. Its four value columns pair the fixed raise rates 0, 1 and 2
            /// percent with BfA0, BfA1 and BfA2, and the person's own assumed rate with BfAI. The
            /// rows show pension, net pension, value in today's purchasing power, and the gap.
            /// Widths 8+2+2+2+2.5 add up to 16.5, the same width as the hints table.
            /// </summary>
            private double print_bescheinigung_intro_block(bool draw = true) {
                var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), new List<double> { 8,  2,  2,  2,  2.5},
                                             new XPoint(PdfConstants.distance_border_left, _y), m_PdfWrapper.GetGFXLast(), PdfConstants.table_width,
                                             PrintHelpers.getHeadline("Auswertung", _Zuordnung, _BothPersons), false);

                if (draw) {
                    m_PdfWrapper.add_outline(table.headline);
                }

                table.add_row();
                // The heading cell is widened to 6, the combined width of value columns two to
                // four (2+2+2), so the note is centred over the three fixed-rate columns.
                table.get_cell(2).Width(6).HAlign(HAlignment.Center).text = "unverbindliche Hochrechnung mit angenommener Rentensteigerung";
                table.get_cell(5).text = "Ihre" + "\r\n" + "Annahme";
                // Makes this header row bold.
                table.row.Font(PdfConstants.bold_font);

                table.add_row();
                table.get_cell(1).text = "mögliche Rentensteigerung p. a.";
                table.get_cell(2).text = "0,00 %";
                table.get_cell(3).text = "1,00 %";
                table.get_cell(4).text = "2,00 %";
                table.get_cell(5).text = m_Erwachsener.Rentenangaben.AngenommeneRentensteigerung.toProzentString();

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.BeschriftungRente;
                table.get_cell(2).text = m_Ergebnis.BfA0.Rente.toEuroString();
                table.get_cell(3).text = m_Ergebnis.BfA1.Rente.toEuroString();
                table.get_cell(4).text = m_Ergebnis.BfA2.Rente.toEuroString();
                table.get_cell(5).text = m_Ergebnis.BfAI.Rente.toEuroString();

                table.add_row();
                table.get_cell(1).text = m_Ergebnis.BeschriftungNettoRente;
                table.get_cell(2).text = m_Ergebnis.BfA0.NettoRente.toEuroString();
                table.get_cell(3).text = m_Ergebnis.BfA1.NettoRente.toEuroString();
                table.get_cell(4).text = m_Ergebnis.BfA2.NettoRente.toEuroString();
                table.get_cell(5).text = m_Ergebnis.BfAI.NettoRente.toEuroString();
                
                table.add_row();
                table.get_cell(1).text = "Rentenwert nach heutiger Kaufkraft";
                table.get_cell(2).text = m_Ergebnis.BfA0.HeutigeKaufkraft.toEuroString();
                table.get_cell(3).text = m_Ergebnis.BfA1.HeutigeKaufkraft.toEuroString();
                table.get_cell(4).text = m_Ergebnis.BfA2.HeutigeKaufkraft.toEuroString();
                table.get_cell(5).text = m_Ergebnis.BfAI.HeutigeKaufkraft.toEuroString();
                
                table.add_row();
                table.get_cell(1).text = "Ihre Rentenlücke nach heutiger Kaufkraft";
                table.get_cell(2).text = m_Ergebnis.BfA0.RentenlueckeGUI.toEuroString();
                table.get_cell(3).text = m_Ergebnis.BfA1.RentenlueckeGUI.toEuroString();
                table.get_cell(4).text = m_Ergebnis.BfA2.RentenlueckeGUI.toEuroString();
                table.get_cell(5).text = m_Ergebnis.BfAI.RentenlueckeGUI.toEuroString();
                // Bold applies only to this last row, the gap row.
                table.row.Font(PdfConstants.bold_font);

                var column1 = table.get_column(1).HAlign(HAlignment.Left);
                var column2 = table.get_column(2).HAlign(HAlignment.Right);
                var column3 = table.get_column(3).HAlign(HAlignment.Right);
                var column4 = table.get_column(4).HAlign(HAlignment.Right);
                var column5 = table.get_column(5).HAlign(HAlignment.Right);

                // All cells are passed to RedIfNeg, including the label column and the header
                // rows.
                m_PdfWrapper.RedIfNeg(table.all);
                
                if (draw) {
                    // Set only on the drawing pass, so the measuring pass runs without this border
                    // offset.
                    table.y_border_offset = -0.5;
                    table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(m_Einstellungen.Optionen), true);
                }

                return table.GetHeight();
            }
        }
}
