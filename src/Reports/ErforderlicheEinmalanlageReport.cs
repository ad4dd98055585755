/*
 * Renders the results of the Erforderliche Einmalanlage calculator as a PDF report through the
 * project's PDF wrapper. The constructor runs the calculator once and keeps its inputs and
 * results. BuildFromPrintObject turns print options into flags and calls BuildDocument.
 * BuildDocument creates the wrapper, adds a portrait page and stacks the title, the main table,
 * the bar chart and the important-note block down the page. The field y is a shared vertical
 * cursor that every drawing method reads as its top edge. The chart and the note are first
 * measured with draw set to false and moved to a new page if they would cross the bottom margin;
 * header, footer and cover information are added last.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner.TabellenRechner;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;

namespace Reports;

/// <summary>
/// Holds one calculation's inputs and results and turns them into a DWrapper document.
/// BuildDocument must run before any private draw method, because only BuildDocument creates the
/// wrapper those methods draw into.
/// </summary>
internal sealed class ErforderlicheEinmalanlageReport
{
    /// <summary>
    /// The calculator inputs the table reads: savings goal, rate, dynamics, the selected row and
    /// column, and the cost, tax and return settings for the five investments Details1 to Details5.
    /// </summary>
    private TabellenRechnerEingaben eingaben;
    /// <summary>
    /// Results of the single Berechnen call made in the constructor: per-year rows, the investment
    /// names, and the description and note texts.
    /// </summary>
    private TabellenRechnerErgebnisse ergebnisse;
    /// <summary>
    /// Created anew by each BuildDocument call. Before the first call it is null, so the draw
    /// methods cannot be used.
    /// </summary>
    private cPDFWrapper_NEU_Derived wrapper;
    private Einstellungen einstellungen;
    private Fall fall;
    /// <summary>
    /// Vertical cursor on the current page, in the same units as the PdfConstants distances. It is
    /// reset to the top border on each new page. The title, chart and note methods return a height
    /// that is added to y. draw_main_table instead returns the new cursor position, which replaces
    /// y.
    /// </summary>
    private double y;

    private ErforderlicheEinmalanlage rechner = new ErforderlicheEinmalanlage();
    /// <summary>
    /// Runs the calculation immediately. ergebnisse is therefore fixed at construction, and later
    /// builds render these same results.
    /// </summary>
    internal ErforderlicheEinmalanlageReport(Daten daten, Einstellungen einstellungen)
    {
        fall = daten.Fall;
        this.einstellungen = einstellungen;
        eingaben = rechner.Eingaben = daten.ErforderlicheEinmalanlage;
        rechner.Berechnen();
        ergebnisse = rechner.Ergebnisse;
    }

    /// <summary>
    /// Translates the print object's options into the four BuildDocument flags by matching the
    /// literal option names. As a side effect it fills in the default file name when none is set.
    /// </summary>
    internal DWrapper BuildFromPrintObject(erforderliche_einmalanlage_print_object print_object)
    {
        bool tabelle = print_object.is_option_set("Tabelle");
        bool nur_bereich_um_auswahl = print_object.is_option_set("Nur Bereich um Auswahl drucken");
        bool diagramm = print_object.is_option_set("Diagramm");
        bool wichtiger_hinweis = print_object.is_option_set("Wichtiger Hinsweis");
        if (print_object.Filename == null)
            print_object.Filename = print_object.DefaultFilename;

        return BuildDocument(tabelle, nur_bereich_um_auswahl, diagramm, wichtiger_hinweis);
    }

    /// <summary>
    /// When nur_bereich_um_auswahl is true, the table flag is forced on, because the restriction
    /// only has meaning for the table. Each call starts a fresh wrapper and page.
    /// </summary>
    internal DWrapper BuildDocument(bool tabelle = true, bool nur_bereich_um_auswahl = true, bool diagramm = true, bool wichtiger_hinweis = true)
    {
        if (nur_bereich_um_auswahl)
            tabelle = true;

        // This assignment is overwritten after the page is added, which resets y to the same top
        // border.
        y = PdfConstants.distance_border_top;

        wrapper = new cPDFWrapper_NEU_Derived(einstellungen.Optionen, PrintHelpers.getResourcesAssembly());
        wrapper.PreparePDF("Musterberatung AG", "Erforderliche Einmalanlage");

        wrapper.AddPage(PageOrientation.Portrait);
        y = PdfConstants.distance_border_top;

        // The title is pulled up by 0.6 above the top border. After the title height and the usual
        // table gap are added, the cursor is moved back up by 1.2, so the main table sits closer
        // to the title than the default gap would place it.
        y -= 0.6;

        y += draw_title_EEA() + PdfConstants.distance_between_tables;

        y -= 1.2;


        if (tabelle)
        {
            // Assigned, not added, because draw_main_table returns the absolute cursor position
            // after its last row, possibly on a later page.
            y = draw_main_table(nur_bereich_um_auswahl);
        }

        if (diagramm)
        {
            // The measuring call draws nothing, but Draw_BarChart always returns 7 whatever the
            // data, so this test only checks whether 7 units still fit above the bottom margin.
            if (y + Draw_BarChart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                wrapper.AddPage(PageOrientation.Portrait);
                y = PdfConstants.distance_border_top;
            }
            y += Draw_BarChart() + PdfConstants.distance_between_tables;
        }

        if (wichtiger_hinweis)
        {
            // Measures the note by building its table at the current y without drawing it and
            // without an outline entry. The real call then repeats this at the final position.
            if (y + draw_Hinweis_2(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                wrapper.AddPage(PageOrientation.Portrait);
                y = PdfConstants.distance_border_top;
            }
            y += draw_Hinweis_2() + PdfConstants.distance_between_tables;
        }

        HeaderFooterCoverInfo cover_info = new HeaderFooterCoverInfo();
        // Runs after all pages have been added, once the complete page set is known.
        wrapper.CreateHeaderFooterCoverpage(einstellungen, fall, cover_info, Assignment.keine, false);

        return wrapper.getDrawingWrapper();
    }
    /// <summary>
    /// Builds a borderless one-cell table 16.5 wide at the current y with the report headline. It
    /// returns the table height, so with draw set to false it serves as a pure measurement.
    /// </summary>
    private double draw_title_EEA(bool draw = true)
    {
        TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { 16.5 }, new XPoint(PdfConstants.distance_border_left, y),
                                        wrapper.GetGFXLast(), PdfConstants.table_width);
        table.add_row();
        table.get_cell(1).text = "Erforderliche Einmalanlage";
        table.get_cell(1).font = PdfConstants.headline_font;

        table._draw_border = false;

        if (draw)
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

        return table.GetHeight();
    }

    /// <summary>
    /// Draws a bar chart with one series per investment and one x-label per result year. The series
    /// colours are fixed in order: black, gray, yellow, pink, orange. Each series is labelled with
    /// that investment's Bezeichnung. The return value is constant, so callers can measure without
    /// knowing the data.
    /// </summary>
    private double Draw_BarChart(bool draw = true)
    {
        var values = new ChartData();


        Line dataLine1Values = new Line(XColors.Black, ergebnisse.Details1.Bezeichnung);
        Line dataLine2Values = new Line(XColors.Gray, ergebnisse.Details2.Bezeichnung);
        Line dataLine3Values = new Line(XColors.Yellow, ergebnisse.Details3.Bezeichnung);
        Line dataLine4Values = new Line(XColors.Pink, ergebnisse.Details4.Bezeichnung);
        Line dataLine5Values = new Line(XColors.Orange, ergebnisse.Details5.Bezeichnung);

        // Each year adds one value to each of the five series and one label. With 20 result years,
        // every series holds 20 values and the x-axis has 20 labels.
        foreach (var item in ergebnisse.Jahre)
        {
            dataLine1Values.Add(item.Ergebnis1, false);
            dataLine2Values.Add(item.Ergebnis2, false);
            dataLine3Values.Add(item.Ergebnis3, false);
            dataLine4Values.Add(item.Ergebnis4, false);
            dataLine5Values.Add(item.Ergebnis5, false);
            values.AddXLabel(item.Jahr.ToString());
        }

        values.AddLine(dataLine1Values);
        values.AddLine(dataLine2Values);
        values.AddLine(dataLine3Values);
        values.AddLine(dataLine4Values);
        values.AddLine(dataLine5Values);


        // The chart spans x from 3 to 17 and is 6 units high starting at y. The legend sits 0.5 to
        // its right, at x 17.5, with a width of 4.4.
        XRect rect = new XRect(new XPoint(3, y), new XPoint(17, y + 6));

        BarChart_ALT chart = new BarChart_ALT(einstellungen, wrapper.GetGFXLast(), rect, values, "Diagramm");
        VLegend vLegend = new VLegend(wrapper.GetGFXLast(), new XPoint(rect.Right + 0.5, rect.Top), 4.4, values, einstellungen);

        // With draw set to false the chart and legend objects are still built but never drawn, and
        // no outline entry is added.
        if (draw)
        {
            wrapper.add_outline("Diagramm");

            chart.Draw();
            var dummy = vLegend.Draw();
        }

        // The 6 is the chart height used for the rectangle above, plus 1 unit of spacing below it.
        return 6 + 1;
    }

    /// <summary>
    /// Returns true as soon as one value is nonzero. An empty list or a list of zeros returns
    /// false, and the cost row for that category is then left out of the header.
    /// </summary>
    private bool other_tables(List<double> values)
    {
        foreach (double wert in values)
            if (wert != 0)
                return true;
        return false;
    }

    /// <summary>
    /// Builds the main year table and hands the work to table.draw_with_pagebreak through five
    /// local callbacks: header rows, one year row per index, closing description rows, and a pass
    /// over all cells. It returns the cursor position after the table.
    /// </summary>
    private double draw_main_table(bool nur_bereich_um_auswahl, bool draw = true)
    {
        XPdfFontOptions options = new XPdfFontOptions(PdfFontEncoding.Unicode);
        XFont font = new XFont("Arial", 8, XFontStyle.Bold, options);

        // AuswahlZeile is shifted by one. A value of -1 gives selectedYear 0, which turns off both
        // the window below and the row highlight. The result is later compared with each row's
        // Jahr value, not with its list index.
        int selectedYear = (eingaben.AuswahlZeile) + 1;

        double columnWidth = 2.24;

        TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { 1.5,
      columnWidth, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth, columnWidth }, new XPoint(PdfConstants.distance_border_left, y), wrapper.GetGFXLast(),
                                        PdfConstants.table_width);

        List<TabellenRechnerErgebnisseJahr> yearRows = ergebnisse.Jahre;
        // Keeps only the years around the selection: up to three before and three after it. For
        // example, AuswahlZeile 9 gives selectedYear 10, start 6 and end 12, so list entries 6 to
        // 12 (seven rows) are kept. For AuswahlZeile 0, start -3 is clamped to 0 and end is 3.
        if (nur_bereich_um_auswahl)
        {
            if (selectedYear != 0)
            {
                yearRows = new List<TabellenRechnerErgebnisseJahr>();
                const int number_lines_before = 3; // should be an odd number
                const int number_lines_after = 3; // should be an odd number
                int start = selectedYear - 1 - number_lines_before;
                int end = selectedYear - 1 + number_lines_after;

                if (start < 0)
                    start = 0;
                if (end > ergebnisse.Jahre.Count - 1)
                    end = ergebnisse.Jahre.Count - 1;

                for (int i = start; i <= end; i++)
                    yearRows.Add(ergebnisse.Jahre[i]);
            }
        }

        // Captured by DrawCostRows. It is true only until the full header has been built once;
        // every later header call builds the short column-title row instead.
        bool drawHeader = true;

        // Header callback for the table. The first call builds, in order: the two input rows, the
        // optional cost rows, the investment-name row, the tax row, the return-caption row, and
        // the row with Jahr/Rate/Einzahlung and the returns. Later calls add a single title row
        // with the column names and investment names.
        void DrawCostRows()
        {
            if (drawHeader)
            {
                wrapper.add_outline("Tabelle");

                table.add_row();
                table.get_cell(1).text = "Sparziel";
                table.get_cell(2).text = eingaben.Sparziel.toEuroString(eStringFormatZero.show_zero);
                table.get_cell(3).text = "Zahlweise";
                table.get_cell(4).text = ZahlungsweiseConverterShortText.Convert(eingaben.Zahlungsweise);

                table.add_row();
                table.get_cell(1).text = "Sparrate";
                table.get_cell(2).text = eingaben.Sparrate.toEuroString(eStringFormatZero.show_zero);
                table.get_cell(3).text = "Dynamik";
                table.get_cell(4).text = eingaben.Dynamik.toProzentString() + " / " + eingaben.DynamikIntervall + " Jahre";

                // At this point the table holds only the two input rows added above. The widths,
                // alignments and x-offsets set here lay out that
                // Sparziel/Zahlweise/Sparrate/Dynamik block.
                table.get_column(1).Width(5).borders(4).HVAlign(HAlignment.left, VAlignment.middle).Font(PdfConstants.bold_font);
                table.get_column(2).Width(5).HVAlign(HAlignment.right, VAlignment.middle);
                table.get_column(3).Width(5).HVAlign(HAlignment.left, VAlignment.middle).Font(PdfConstants.bold_font);
                table.get_column(4).Width(5).HVAlign(HAlignment.right, VAlignment.middle);

                foreach (var item in table.get_column(2))
                    item.XOffset(1);
                foreach (var item in table.get_column(3))
                    item.XOffset(6);
                foreach (var item in table.get_column(4))
                    item.XOffset(6);

                table.get_column(8).borders(6);

                foreach (var item in table.get_row(1))
                    item.b_top = true;

                // Every cost category that is shown starts with a row from DrawInvestmentRow. Its
                // cell 3 then gets the category label, and columns 4 to 8 get the values of
                // Details1 to Details5.
                Action headerAction = DrawInvestmentRow;

                List<double> kosten = new List<double> { eingaben.Details1.Kosten.AbschlusskostenEuro, eingaben.Details2.Kosten.AbschlusskostenEuro, eingaben.Details3.Kosten.AbschlusskostenEuro,
                    eingaben.Details4.Kosten.AbschlusskostenEuro, eingaben.Details5.Kosten.AbschlusskostenEuro };
                // The row appears only if at least one investment has nonzero initial costs in
                // euro. A zero cell stays empty. For example, if only Details2 has 500 with a
                // duration of 5, only column 5 gets text: the amount and then "/ 5 Jahre".
                if (other_tables(kosten))
                {
                    List<int> dauer = new List<int> { eingaben.Details1.Kosten.AbschkusskostenEuroDauer, eingaben.Details2.Kosten.AbschkusskostenEuroDauer, eingaben.Details3.Kosten.AbschkusskostenEuroDauer,
                        eingaben.Details4.Kosten.AbschkusskostenEuroDauer, eingaben.Details5.Kosten.AbschkusskostenEuroDauer };
                    headerAction();
                    table.get_cell(3).text = "Abschlusskosten in Euro / Verteilung auf:";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toEuroString(eStringFormatZero.no_cents) + " / " + dauer[idx] + " Jahre";
                }

                kosten = new List<double> { eingaben.Details1.Kosten.Abschlusskosten, eingaben.Details2.Kosten.Abschlusskosten, eingaben.Details3.Kosten.Abschlusskosten,
                    eingaben.Details4.Kosten.Abschlusskosten, eingaben.Details5.Kosten.Abschlusskosten };
                if (other_tables(kosten))
                {
                    List<int> dauer = new List<int> { eingaben.Details1.Kosten.AbschkusskostenDauer, eingaben.Details2.Kosten.AbschkusskostenDauer, eingaben.Details3.Kosten.AbschkusskostenDauer,
                        eingaben.Details4.Kosten.AbschkusskostenDauer, eingaben.Details5.Kosten.AbschkusskostenDauer };
                    headerAction();
                    table.get_cell(3).text = "Abschlusskosten Beitragssumme (alpha-Kosten) / Verteilung auf:";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toProzentString() + " / " + dauer[idx] + " Jahre";
                }

                kosten = new List<double> { eingaben.Details1.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details2.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details3.Kosten.VerwaltungskostenAnfangskapital,
                    eingaben.Details4.Kosten.VerwaltungskostenAnfangskapital, eingaben.Details5.Kosten.VerwaltungskostenAnfangskapital };
                List<double> kosten2 = new List<double> { eingaben.Details1.Kosten.VerwaltungskostenSparrate, eingaben.Details2.Kosten.VerwaltungskostenSparrate, eingaben.Details3.Kosten.VerwaltungskostenSparrate,
                    eingaben.Details4.Kosten.VerwaltungskostenSparrate, eingaben.Details5.Kosten.VerwaltungskostenSparrate };
                // Combined row: a cell gets text if either of its two values is nonzero, so a zero
                // partner value is still printed next to the nonzero one.
                if (other_tables(kosten) || other_tables(kosten2))
                {
                    headerAction();
                    table.get_cell(3).text = "Verwaltungskosten Anfangskapital / Sparrate (beta-Kosten):";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0 || kosten2[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toProzentString() + " / " + kosten2[idx].toProzentString();
                }

                kosten = new List<double> { eingaben.Details1.Kosten.KostenAufGebildetesKapital, eingaben.Details2.Kosten.KostenAufGebildetesKapital, eingaben.Details3.Kosten.KostenAufGebildetesKapital,
                    eingaben.Details4.Kosten.KostenAufGebildetesKapital, eingaben.Details5.Kosten.KostenAufGebildetesKapital };
                if (other_tables(kosten))
                {
                    headerAction();
                    table.get_cell(3).text = "Kosten vom gebildeten Kapital (gamma-Kosten) p. a.:";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toProzentString();
                }

                kosten = new List<double> { eingaben.Details1.Kosten.Fixkosten, eingaben.Details2.Kosten.Fixkosten, eingaben.Details3.Kosten.Fixkosten,
                    eingaben.Details4.Kosten.Fixkosten, eingaben.Details5.Kosten.Fixkosten };
                if (other_tables(kosten))
                {
                    headerAction();
                    table.get_cell(3).text = "Fixkosten / Stückkosten pro Jahr (K-Kosten):";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toEuroString(eStringFormatZero.show_zero);
                }

                kosten = new List<double> { eingaben.Details1.Kosten.AusgabekostenEinmal, eingaben.Details2.Kosten.AusgabekostenEinmal, eingaben.Details3.Kosten.AusgabekostenEinmal,
                    eingaben.Details4.Kosten.AusgabekostenEinmal, eingaben.Details5.Kosten.AusgabekostenEinmal };
                kosten2 = new List<double> { eingaben.Details1.Kosten.AusgabekostenSpar, eingaben.Details2.Kosten.AusgabekostenSpar, eingaben.Details3.Kosten.AusgabekostenSpar,
                    eingaben.Details4.Kosten.AusgabekostenSpar, eingaben.Details5.Kosten.AusgabekostenSpar };
                // As with the management costs above, the one-off and savings-rate surcharges
                // share one row, and each cell is filled when either value is nonzero.
                if (other_tables(kosten) || other_tables(kosten2))
                {
                    headerAction();
                    table.get_cell(3).text = "Ausgabeaufschlag (Agio) auf Einmalanlage / Sparrate:";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0 || kosten2[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toProzentString() + " / " + kosten2[idx].toProzentString();
                }

                kosten = new List<double> { eingaben.Details1.Kosten.TER, eingaben.Details2.Kosten.TER, eingaben.Details3.Kosten.TER,
                    eingaben.Details4.Kosten.TER, eingaben.Details5.Kosten.TER };
                if (other_tables(kosten))
                {
                    headerAction();
                    table.get_cell(3).text = "TER (Management- und Depotgebühren) p. a.:";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toProzentString();
                }

                kosten = new List<double> { eingaben.Details1.Kosten.SonstigeKosten, eingaben.Details2.Kosten.SonstigeKosten, eingaben.Details3.Kosten.SonstigeKosten,
                    eingaben.Details4.Kosten.SonstigeKosten, eingaben.Details5.Kosten.SonstigeKosten };
                if (other_tables(kosten))
                {
                    headerAction();
                    table.get_cell(3).text = "Sonstige Kosten (Transaktionskosten, Market Impact Kosten, Performancegebühren) p. a.:";
                    for (int col = 4, idx = 0; col <= 8; col++, idx++)
                        if (kosten[idx] != 0)
                            table.get_cell(col).text = kosten[idx].toProzentString();
                }

                // Runs before the investment, tax and return rows are added, so it only changes
                // the cost rows, from row 3 onward. Labels get the bold font and values the plain
                // one. With no cost rows, row_count is 2 and the loop does not run.
                for (int ix = 3; ix <= table.row_count; ix++)
                {
                    for (int x = 3; x <= 8; x++)
                    {
                        if (x == 3)
                            table.get_cell(x, ix).Font(PdfConstants.not_so_small_font_bold);
                        else
                            table.get_cell(x, ix).Font(PdfConstants.not_so_small_font);
                    }
                }

                // This final call adds the row that carries the investment names in columns 4 to
                // 8.
                headerAction();

                table.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
                table.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
                table.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
                table.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
                table.get_cell(8).text = ergebnisse.Details5.Bezeichnung;

                var header = table.row.Font(PdfConstants.bold_font);

                table.add_row();
                table.row.borders(5);
                table.row.HVAlign(HAlignment.center, VAlignment.middle);

                // Cells 1 to 3 lose their inner borders, and the label is right-aligned and
                // shifted left by 2.8, so the text ends just before the first investment column.
                table.get_cell(3).Text("Steuerberechnung nach:").Width(5).b_right = false;
                table.get_cell(3).x_offset = -2.8;
                table.get_cell(3).HAlign(HAlignment.right);
                table.get_cell(1).b_right = false;
                table.get_cell(2).b_left = false;
                table.get_cell(2).b_right = false;
                table.get_cell(3).b_left = false;

                table.get_cell(4).text = SteuerartConverter.ConvertToShort(eingaben.Details1.Steuern.Steuern);
                table.get_cell(5).text = SteuerartConverter.ConvertToShort(eingaben.Details2.Steuern.Steuern);
                table.get_cell(6).text = SteuerartConverter.ConvertToShort(eingaben.Details3.Steuern.Steuern);
                table.get_cell(7).text = SteuerartConverter.ConvertToShort(eingaben.Details4.Steuern.Steuern);
                table.get_cell(8).text = SteuerartConverter.ConvertToShort(eingaben.Details5.Steuern.Steuern);

                table.row.Font(PdfConstants.bold_font);
                table.get_cell(4).Font(PdfConstants.medium_bold_font);
                table.get_cell(5).Font(PdfConstants.medium_bold_font);
                table.get_cell(6).Font(PdfConstants.medium_bold_font);
                table.get_cell(7).Font(PdfConstants.medium_bold_font);
                table.get_cell(8).Font(PdfConstants.medium_bold_font);

                table.add_row();
                table.row.borders(5);
                table.row.HVAlign(HAlignment.center, VAlignment.middle);
                table.get_cell(3).x_offset = -2.8;
                table.get_cell(3).HAlign(HAlignment.right);
                // Columns 1 to 3 have no bottom border here. The next row removes their top border
                // and raises its text by 0.3, so Jahr, Rate and Einzahlung appear centred across
                // two header rows.
                table.get_cell(1).b_bottom = false;
                table.get_cell(2).b_bottom = false;
                table.get_cell(3).b_bottom = false;
                // Cell 4 is widened to four column widths (8.96) and its inner right borders up to
                // column 7 are removed, so the caption spans Details1 to Details4. Column 8 keeps
                // its own title.
                table.get_cell(4).Text("jährliche Rendite (Effektivzins der Nettoanlage) in %").Width(4 * columnWidth);
                table.get_cell(4).b_right = false;
                table.get_cell(5).b_left = false;
                table.get_cell(5).b_right = false;
                table.get_cell(6).b_left = false;
                table.get_cell(6).b_right = false;
                table.get_cell(7).b_left = false;
                table.get_cell(8).text = "Ihr Wert";

                table.row.Font(PdfConstants.bold_font);

                table.add_row();
                table.row.borders(5);
                table.get_cell(1).Y_TextOffset(-0.3);
                table.get_cell(2).Y_TextOffset(-0.3);
                table.get_cell(3).Y_TextOffset(-0.3);
                table.get_cell(1).b_top = false;
                table.get_cell(2).b_top = false;
                table.get_cell(3).b_top = false;

                table.row.HVAlign(HAlignment.center, VAlignment.middle);

                table.get_cell(1).text = "Jahr";
                table.get_cell(2).text = "Rate ";
                table.get_cell(3).text = "Einzahlung";
                table.get_cell(4).text = eingaben.Details1.Rendite.toProzentString();
                table.get_cell(5).text = eingaben.Details2.Rendite.toProzentString();
                table.get_cell(6).text = eingaben.Details3.Rendite.toProzentString();
                table.get_cell(7).text = eingaben.Details4.Rendite.toProzentString();
                table.get_cell(8).text = eingaben.Details5.Rendite.toProzentString();

                table.row.Font(PdfConstants.bold_font);

                drawHeader = false;
            }
            else
            {
                table.add_row();
                table.row.borders(5);
                table.row.HVAlign(HAlignment.center, VAlignment.middle);

                table.get_cell(1).text = "Jahr";
                table.get_cell(2).text = "Rate ";
                table.get_cell(3).text = "Einzahlung";
                table.get_cell(4).text = ergebnisse.Details1.Bezeichnung;
                table.get_cell(5).text = ergebnisse.Details2.Bezeichnung;
                table.get_cell(6).text = ergebnisse.Details3.Bezeichnung;
                table.get_cell(7).text = ergebnisse.Details4.Bezeichnung;
                table.get_cell(8).text = ergebnisse.Details5.Bezeichnung;

                table.row.Font(PdfConstants.bold_font);
            }
        }

        // Adds a row whose columns 1 to 3 read as one merged, right-aligned label area. The text
        // is "Anlageform:" unless the caller overwrites cell 3 afterwards, as the cost rows do.
        void DrawInvestmentRow()
        {
            table.add_row();
            table.row.borders(5);
            table.row.HVAlign(HAlignment.center, VAlignment.middle);

            table.get_cell(3).Text("Anlageform:").Width(5).b_right = false;
            table.get_cell(3).x_offset = -2.8;
            table.get_cell(3).HAlign(HAlignment.right);
            table.get_cell(1).b_right = false;
            table.get_cell(2).b_left = false;
            table.get_cell(2).b_right = false;
            table.get_cell(3).b_left = false;
            table.get_cell(3).Width(6).XOffset(-3.8).b_right = false;
        }

        // row_index counts within yearRows, which may be the reduced window, not within
        // ergebnisse.Jahre. Striping and selection therefore follow the rows as printed.
        void DrawYearRow(int row_index)
        {
            TabellenRechnerErgebnisseJahr jahr = yearRows[row_index];
            table.add_row();
            table.row.borders(5);

            table.get_cell(1).Text(jahr.Jahr.ToString()).Font(PdfConstants.bold_font);
            table.get_cell(2).Text(jahr.Rate.toEuroString(eStringFormatZero.show_cents_if_exists)).Font(PdfConstants.bold_font);
            table.get_cell(3).Text(jahr.Einzahlung.toEuroStringOhneCents(false, false)).Font(PdfConstants.bold_font);
            table.get_cell(4).text = jahr.Ergebnis1.toEuroStringOhneCents(false, false);
            table.get_cell(5).text = jahr.Ergebnis2.toEuroStringOhneCents(false, false);
            table.get_cell(6).text = jahr.Ergebnis3.toEuroStringOhneCents(false, false);
            table.get_cell(7).text = jahr.Ergebnis4.toEuroStringOhneCents(false, false);
            table.get_cell(8).text = jahr.Ergebnis5.toEuroStringOhneCents(false, false);

            // Index 0, 2, 4 and so on gets the shaded background, so the first printed year row is
            // always shaded.
            if (row_index % 2 == 0)
                foreach (var item2 in table.row)
                    item2.bg_color = (einstellungen.Optionen.UseBlueTheme) ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;

            table.row.HAlign(HAlignment.center);

            // The highlight is applied after the stripe and replaces it. AuswahlSpalte is used
            // directly as a cell number, so 0 means no column is highlighted and the row stays
            // unmarked even in the selected year.
            if (selectedYear == yearRows[row_index].Jahr)
            {
                if (eingaben.AuswahlSpalte != 0)
                {
                    table.get_cell(eingaben.AuswahlSpalte).FgColor(XColors.Blue).Font(PdfConstants.bold_font);
                    if (einstellungen.Optionen.UseBlueTheme)
                        table.row.BgColor(XColor.FromArgb(100, 173, 216, 230));
                    else
                        table.row.BgColor(XColors.LightCyan);
                }
            }
        }

        // Closing rows after the last year: caption, description, the heading "Steuerliche
        // Annahme" and the tax text. Each has cell 1 widened to 17.25 so the text spans the table
        // width, with outer borders on cells 1 and 8.
        void DrawDescriptionRows()
        {
            table.add_row();
            table.get_cell(1).Width(17.25);
            table.get_cell(1).b_left = true;
            table.get_cell(8).b_right = true;
            table.get_cell(1).Text(ergebnisse.BeschriftungBeispiel).Font(PdfConstants.bold_font);

            table.add_row();
            table.get_cell(1).b_left = true;
            table.get_cell(8).b_right = true;
            table.get_cell(1).Width(17.25);
            table.get_cell(1).text = ergebnisse.Beschreibung;

            table.add_row();
            table.get_cell(1).Width(17.25);
            table.get_cell(1).b_left = true;
            table.get_cell(8).b_right = true;
            table.get_cell(1).Text("Steuerliche Annahme").Font(PdfConstants.bold_font);
            table.add_row();
            table.row.borders(2);
            table.get_cell(1).b_left = true;
            table.get_cell(8).b_right = true;
            table.get_cell(1).Width(17.25);
            table.get_cell(1).text = ergebnisse.BeschreibungSteuern;
        }

        // Last callback: passes every cell of the table to wrapper.RedIfNeg in one call.
        void MarkNegativeValues()
        {
            wrapper.RedIfNeg(table.all);
        }

        // yearRows.Count sets how many times DrawYearRow is called, with indexes from 0 to Count
        // minus 1. The table starts at the current y, and the call's result is the cursor position
        // BuildDocument continues from.
        return table.draw_with_pagebreak(DrawCostRows, DrawYearRow, DrawDescriptionRows, MarkNegativeValues, yearRows.Count, wrapper, y, cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen),
                                         1, false, true, 50, null);
    }

    /// <summary>
    /// Builds a one-column table the full table width, with the headline "Wichtiger Hinweis" and
    /// the result's note text. It returns the table height. With draw set to false it neither adds
    /// an outline entry nor draws, which makes it the measuring call used before a page-break
    /// check.
    /// </summary>
    private double draw_Hinweis_2(bool draw = true)
    {
        TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, y),
                                        wrapper.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis");

        if (draw)
            wrapper.add_outline(table.headline);

        table.add_row();
        table.get_cell(1).text = ergebnisse.WichtigerHinweis;

        if (draw)
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), true);

        return table.GetHeight();
    }
}
