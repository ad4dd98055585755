/*
 * Builds the PDF printout of a case's advance directives. The constructor feeds the directive
 * inputs into a Vollmachten calculator and runs it once, so every section later reads its text and
 * chart model from the same Ergebnisse. CreateDocument is the one entry point: it adds pages and
 * calls the private section builders in a fixed order. All of them share the vertical position
 * m_posy, which each builder reads as the top of its table and the caller then advances. The
 * protocol and the important notice are built twice, first to measure their height and then to
 * draw, and header, footer, cover page and contents are added only after every section.
 */
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Charts;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Drucken.PrintStrings.Generationenberatung;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports
{
    internal sealed class PowerOfAttorneyPdfBuilder
    {
        /// <summary>
        /// The document every section draws into; pages are added here, and the tables take their
        /// graphics from its last page.
        /// </summary>
        private cPDFWrapper_NEU_Derived m_PdfDocument;
        /// <summary>
        /// The case; it is used only by the final header, footer and cover step.
        /// </summary>
        private Fall fall;

        /// <summary>
        /// Current vertical position on the last page, in the units of PdfConstants. Builders read
        /// it when they create their table, so it must be set before each call.
        /// </summary>
        private double m_posy;

        /// <summary>
        /// Calculator whose Ergebnisse supply the chart model, the note texts and the protocol
        /// lists; its inputs are set and it is computed once, in the constructor.
        /// </summary>
        private Finanzplaner.Rechner.Vollmachten m_Vollmachten;

        /// <summary>
        /// Settings whose Optionen give the table drawing options and choose the blue or normal
        /// shading for striped rows.
        /// </summary>
        private Einstellungen Einstellungen;

        /// <summary>
        /// Eingaben is assigned before Berechnen runs, and Berechnen runs only here, so every
        /// section prints results computed at construction time.
        /// </summary>
        internal PowerOfAttorneyPdfBuilder(Daten daten, Einstellungen einstellungen)
        {
            fall = daten.Fall;
            Einstellungen = einstellungen;

            m_Vollmachten = new Finanzplaner.Rechner.Vollmachten();

            m_Vollmachten.Eingaben = daten.Vollmachten;

            m_Vollmachten.Berechnen();

            // The document is only prepared here; the first page is added in CreateDocument, once
            // the orientation is known.
            m_PdfDocument = new cPDFWrapper_NEU_Derived(Einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
            m_PdfDocument.PreparePDF("VelsaVik GmbH", "Vorsorgeverfügungen");
        }

        /// <summary>
        /// The printout of the advance directives: the sections the print object ticks (chart,
        /// protocol, notes, important notice, the user's notes), then header, footer, cover page
        /// and contents. A chart of more than three boxes takes a landscape page of its own.
        /// </summary>
        internal DWrapper CreateDocument(vollmachten_print_object print_object)
        {
            // Only a null name falls back to the default; any other value is kept.
            if (print_object.Filename == null)
            {
                print_object.Filename = print_object.DefaultFilename;
            }
            // Same rule as in CreateChart: for example, 4 boxes give a landscape chart, 3 boxes
            // give portrait.
            bool quer = m_Vollmachten.Ergebnisse.ChartModel.AnzahlKaesten > 3;
            bool grafik = print_object.is_option_set(VorsorgeverfuegungenPrintStrings._print_grafik_str);
            // A chart model with many boxes makes the first page landscape only when the chart is
            // actually printed; otherwise the first page is portrait.
            m_PdfDocument.AddPage(grafik && quer ? PdfSharp.PageOrientation.Landscape : PdfSharp.PageOrientation.Portrait);
            m_posy = PdfConstants.distance_border_top;
            if (grafik)
            {
                // CreateChart always returns 16, so the position moves from the top border by 16
                // plus the gap between tables.
                m_posy += CreateChart() + PdfConstants.distance_between_tables;
                if (quer)
                {
                    // The landscape chart keeps its page to itself: the remaining sections start
                    // on a fresh portrait page at the top border.
                    m_PdfDocument.AddPage(PdfSharp.PageOrientation.Portrait);
                    m_posy = PdfConstants.distance_border_top;
                }
            }
            if (print_object.is_option_set(VorsorgeverfuegungenPrintStrings._print_protokoll_str))
            {
                // Measured first, so the protocol starts on a new page rather than running past
                // the bottom edge.
                if (m_posy + CreateProtokoll(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    m_PdfDocument.AddPage(PdfSharp.PageOrientation.Portrait);
                    m_posy = PdfConstants.distance_border_top;
                }
                // The outline entry is added after any page break, while the page where the
                // protocol starts is the current one.
                m_PdfDocument.add_outline(VorsorgeverfuegungenPrintStrings._print_protokoll_str);
                // The second call rebuilds the same rows from the same results, so the height
                // drawn matches the height measured above.
                m_posy += CreateProtokoll(true) + PdfConstants.distance_between_tables;
            }
            if (print_object.is_option_set(VorsorgeverfuegungenPrintStrings.VorsorgeverfuegungenHinweise._print_Hinweise_str))
            {
                // The container is passed down so CreateHinweise can file its own entry beneath
                // it.
                OutlineContainer outline = m_PdfDocument.add_outline(VorsorgeverfuegungenPrintStrings.VorsorgeverfuegungenHinweise._print_Hinweise_str);
                // The notes break pages themselves and return the position where they end.
                m_posy = CreateHinweise(outline) + PdfConstants.distance_between_tables;
            }
            if (print_object.is_option_set(VorsorgeverfuegungenPrintStrings._print_wichtiger_hinweis_str))
            {
                // Same measure-then-draw pattern as the protocol; here the outline entry is added
                // inside CreateZweiterHinweis when it draws.
                if (m_posy + CreateZweiterHinweis(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    m_PdfDocument.AddPage(PdfSharp.PageOrientation.Portrait);
                    m_posy = PdfConstants.distance_border_top;
                }
                m_posy += CreateZweiterHinweis(true) + PdfConstants.distance_between_tables;
            }
            // Notes are printed only when the option is set and the notes hold text; DrawNotes
            // returns the new position, which replaces m_posy.
            if (print_object.is_option_set(VorsorgeverfuegungenPrintStrings._print_Notizen_str) && NotesTableLayout.HasText(m_Vollmachten.Eingaben.Notizen))
            {
                m_posy = NotesTableLayout.DrawNotes(m_Vollmachten.Eingaben.Notizen, m_posy, m_PdfDocument, Einstellungen, false, Assignment.keine, VorsorgeverfuegungenPrintStrings._print_Notizen_str, null);
            }
            // Cover page and contents follow the general print options of print_object, not the
            // directive-specific ones.
            var headerinfo = new HeaderFooterCoverInfo(print_object.is_option_set(Finanzplaner.PDFGenerator.print_object._print_deckblatt_str), print_object.is_option_set(Finanzplaner.PDFGenerator.print_object._print_inhaltsverzeichnis_str), "Vorsorgeverfügungen");
            // Called after every section has been drawn, so it runs over the finished set of
            // pages.
            m_PdfDocument.CreateHeaderFooterCoverpage(Einstellungen, fall, headerinfo, Assignment.keine);
            return m_PdfDocument.getDrawingWrapper();
        }

        /// <summary>
        /// With NewPage false the method only reports the fixed height of 16 without drawing; by
        /// default it draws an empty frame table, adds an outline entry and draws the chart into a
        /// rectangle from m_posy − 0.7 to m_posy + 15.5.
        /// </summary>
        private double CreateChart(Boolean NewPage = true)
        {
            double hoehe_element = 16;

            if (NewPage == false)
            {
                return hoehe_element;
            }

            // Must match the rule in CreateDocument, because the landscape width only fits on the
            // landscape page added there.
            bool quer = (m_Vollmachten.Ergebnisse.ChartModel.AnzahlKaesten > 3);

            // The single column is always the landscape width, while the table width follows the
            // orientation; the table starts one unit left of the left border.
            TableNeu_NEU T = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen),
                                        new List<double> { PdfConstants.table_width_quer },
                                        new XPoint(PdfConstants.distance_border_left - 1,
                                        m_posy),
                                        m_PdfDocument.GetGFXLast(),
                                        quer ? PdfConstants.table_width_quer : PdfConstants.table_width, "", false);

            T.isQuerformat = quer;
            T.Draw();

            //Grafik
            if (quer)
            {
                OutlineContainer outlineEntry02 = m_PdfDocument.add_outline(VorsorgeverfuegungenPrintStrings._print_grafik_str);
                new VollmachtenChart(m_PdfDocument.getDrawingWrapper(), new XRect(new
                     XPoint(PdfConstants.distance_border_left, m_posy - 0.7),
                     new XPoint(PdfConstants.distance_border_left + PdfConstants.table_width_quer,
                     m_posy + hoehe_element - 0.5)), m_Vollmachten.Ergebnisse.ChartModel, Einstellungen).Draw();
            }
            else
            {
                OutlineContainer outlineEntry02 = m_PdfDocument.add_outline(VorsorgeverfuegungenPrintStrings._print_grafik_str);
                new VollmachtenChart(m_PdfDocument.getDrawingWrapper(), new XRect(new
                     XPoint(PdfConstants.distance_border_left, m_posy - 0.7),
                     new XPoint(PdfConstants.distance_border_left + PdfConstants.table_width,
                     m_posy + hoehe_element - 0.5)), m_Vollmachten.Ergebnisse.ChartModel, Einstellungen).Draw();
            }

            return hoehe_element;
        }

        /// <summary>
        /// Fills a two-column table (0.5 + 16.6 = 17.1 wide) through draw_with_pagebreak, whose row
        /// callback is called with a block index. The returned value is used by CreateDocument as
        /// an absolute position, not as a height.
        /// </summary>
        private double CreateHinweise(OutlineContainer outlineEntry)
        {
            var hinweis = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen),
                                        new List<double>() { 0.5, 16.6 },
                                        new XPoint(PdfConstants.distance_border_left,
                                        m_posy),
                                        m_PdfDocument.GetGFXLast(),
                                        PdfConstants.table_width_quer, VorsorgeverfuegungenPrintStrings.VorsorgeverfuegungenHinweise._print_hinweis_allgemein, false);

            // The sub-entry records the page current when the table starts; a null container skips
            // it.
            if (outlineEntry != null)
            {
                outlineEntry.Add(VorsorgeverfuegungenPrintStrings.VorsorgeverfuegungenHinweise._print_hinweis_allgemein, m_PdfDocument.CurrPageNumber);
            }

            return hinweis.draw_with_pagebreak(
                                        () => { },
                                        (int pagenr) =>
                                        {
                                            // Block 0 is the general text, block 1 lists four
                                            // documents, and blocks 2 to 5 each hold a bold
                                            // heading and the text for one of those documents.
                                            switch (pagenr)
                                            {
                                                case 0:
                                                    {
                                                        hinweis.add_row();
                                                        // Width 17.1 is the total of both columns, so text
                                                        // blocks run across the narrow numbering column.
                                                        hinweis.get_cell(1).Width(17.1).text = m_Vollmachten.Ergebnisse.HinweisA1;

                                                        break;
                                                    }
                                                case 1:
                                                    {
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).text = "1.";
                                                        hinweis.get_cell(2).text = "Vorsorgevollmacht";

                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).text = "2.";
                                                        hinweis.get_cell(2).text = "Patientenverfügung inkl. Organverfügung";

                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).text = "3.";
                                                        hinweis.get_cell(2).text = "Sorgerechtsverfügung";

                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).text = "4.";
                                                        hinweis.get_cell(2).text = "Testament";

                                                        break;
                                                    }
                                                case 2:
                                                    {
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "Vorsorgevollmacht";
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).text = m_Vollmachten.Ergebnisse.HinweisA2;

                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "Patientenverfügung";
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).text = m_Vollmachten.Ergebnisse.HinweisA3;

                                                        break;
                                                    }

                                                case 4:
                                                    {
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "Sorgerechtsverfügung";
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).text = m_Vollmachten.Ergebnisse.HinweisA4;

                                                        break;
                                                    }

                                                case 5:
                                                    {
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).Font(PdfConstants.bold_font).text = "Testament";
                                                        hinweis.add_row();
                                                        hinweis.get_cell(1).Width(17.1).text = m_Vollmachten.Ergebnisse.HinweisA5;

                                                        break;
                                                    }

                                                default:
                                                    break;
                                            }
                                        },
                                        () => { },
                                        () => { },
                                        6, m_PdfDocument, m_posy, cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen), 2, false);
        }

        /// <summary>
        /// The table is filled the same way whether or not it is drawn, and GetHeight(-1) is
        /// returned in both cases, so CreateDocument can measure first with zeichnen false. Because
        /// the table takes m_posy when it is built, a call made after a page break starts at the
        /// top border.
        /// </summary>
        private double CreateZweiterHinweis(bool zeichnen)
        {
            var wichtiger_hinweis_table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen),
                                        new List<double>() { 17.1 },
                                        new XPoint(PdfConstants.distance_border_left,
                                        m_posy),
                                        m_PdfDocument,
                                        PdfConstants.table_width, VorsorgeverfuegungenPrintStrings._print_wichtiger_hinweis_str, false, false);

            wichtiger_hinweis_table.add_row();
            wichtiger_hinweis_table.get_cell(1).text = m_Vollmachten.Ergebnisse.WichtigerHinweis;

            // The outline entry is added only on the drawing call, so measuring leaves no entry
            // behind.
            if (zeichnen)
            {
                m_PdfDocument.add_outline(VorsorgeverfuegungenPrintStrings._print_wichtiger_hinweis_str);

                wichtiger_hinweis_table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen), true);
            }

            return wichtiger_hinweis_table.GetHeight(-1);
        }

        /// <summary>
        /// One row per entry, with Text1 in a 5.5-wide column and Text2 in an 11.6-wide one; the
        /// callback gets the row index, and hinweise.Count sets how many rows are asked for.
        /// </summary>
        private double CreateHinweisListe(string titel, List<VollmachtenErgebnisseHinweis> hinweise, OutlineContainer outlineEntry)
        {
            var hinweis_liste = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen),
                                        new List<double>() { 5.5, 11.6 },
                                        new XPoint(PdfConstants.distance_border_left,
                                        m_posy),
                                        m_PdfDocument.GetGFXLast(),
                                        PdfConstants.table_width_quer, titel, false);

            if (outlineEntry != null)
            {
                outlineEntry.Add(titel, m_PdfDocument.CurrPageNumber);
            }

            // Like CreateHinweise, this returns the result of draw_with_pagebreak, which may have
            // added pages along the way.
            return hinweis_liste.draw_with_pagebreak(
                                        () => { },
                                        (int zeile) =>
                                        {
                                            hinweis_liste.add_row();
                                            hinweis_liste.get_cell(1).text = hinweise[zeile].Text1;
                                            hinweis_liste.get_cell(2).text = hinweise[zeile].Text2;
                                            hinweis_liste.row.Font(PdfConstants.medium_normal_font).borders(5).HAlign(HAlignment.Left).VAlign(VAlignment.Center);

                                            // Rows 0, 2, 4, that is, the first, third and fifth,
                                            // are shaded, and the colour depends on UseBlueTheme.
                                            if (zeile % 2 == 0)
                                            {
                                                hinweis_liste.row.BgColor(Einstellungen.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
                                            }
                                        },
                                        () => { },
                                        () => { },
                                        hinweise.Count, m_PdfDocument, m_posy, cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen), 1, false);
        }

        /// <summary>
        /// Lists the documents to be created and those not to be created, each group under a bold
        /// heading. A group whose list is empty is left out, heading included.
        /// </summary>
        private double CreateProtokoll(bool zeichnen)
        {
            var protokoll_table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen),
                            new List<double>() { 17.1 },
                            new XPoint(PdfConstants.distance_border_left,
                            m_posy),
                            m_PdfDocument,
                            PdfConstants.table_width, VorsorgeverfuegungenPrintStrings._print_protokoll_str, true, false);

            if (m_Vollmachten.Ergebnisse.VollmachtenGewünscht.Count > 0)
            {
                protokoll_table.add_row();
                protokoll_table.get_cell(1).Font(PdfConstants.bold_font).text = "Folgende Dokumente sollen erstellt werden:";
                foreach (string element in m_Vollmachten.Ergebnisse.VollmachtenGewünscht)
                {

                    protokoll_table.add_row();
                    protokoll_table.get_cell(1).text = "- " + element;
                }
            }
            if (m_Vollmachten.Ergebnisse.VollmachtenNichtGewünscht.Count > 0)
            {
                // The blank row separates the groups only when both are present: for example, 2
                // wanted and 1 unwanted give heading, 2 items, blank, heading, 1 item, which makes
                // 6 rows.
                if (m_Vollmachten.Ergebnisse.VollmachtenGewünscht.Count > 0)
                {
                    protokoll_table.add_row();
                }
                protokoll_table.add_row();
                protokoll_table.get_cell(1).Font(PdfConstants.bold_font).text = "Folgende Dokumente sollen nicht erstellt werden:";
                foreach (string element in m_Vollmachten.Ergebnisse.VollmachtenNichtGewünscht)
                {
                    protokoll_table.add_row();
                    protokoll_table.get_cell(1).text = "- " + element;
                }
            }

            // Drawing is the only thing that depends on zeichnen; the rows are always built, so
            // the measured and the drawn table are identical.
            if (zeichnen)
            {
                protokoll_table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(Einstellungen.Optionen), true);
            }

            return protokoll_table.GetHeight(-1);
        }
    }
}
