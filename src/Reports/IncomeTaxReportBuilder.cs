/*
 * Builds a PDF income tax report from the stored case data. The constructor runs the tax
 * calculator once and prepares the PDF wrapper, and BuildReport then lays out the sections from
 * top to bottom. All layout methods share the cursor field, which holds the current vertical
 * position. Most table methods build their table at the cursor and return its height. Called with
 * draw set to false, they only measure, which lets BuildReport decide on a page break before
 * drawing. The per-year table and the notes return a new absolute position instead, and header,
 * footer and cover page are added last.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using DrawingWrapper;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
namespace Reports
{
    /// <summary>
    /// Holds the computed result and one PDF wrapper per instance; BuildReport draws onto that
    /// wrapper and returns its drawing wrapper.
    /// </summary>
    sealed class IncomeTaxReportBuilder
    {
        /// <summary>
        /// Inputs taken from the case data; they are also read directly by the table methods for
        /// labels and for whether to show a row.
        /// </summary>
        EinkommensteuerRechnerEingaben eingaben;
        /// <summary>
        /// Calculator output, filled once in the constructor and only read afterwards.
        /// </summary>
        EinkommensteuerRechnerErgebnis ergebnis;
        Finanzplaner.Kundenverwaltung.Fall fall;
        Finanzplaner.Kundenverwaltung.Erwachsener erwachsener;
        cPDFWrapper_NEU_Derived PDF_Creator;
        Einstellungen cfg;
        /// <summary>
        /// Vertical position on the current page, in PdfConstants units; every table method places
        /// its top-left corner at this value, so it must be advanced before the next table is
        /// built.
        /// </summary>
        double cursor;
        internal IncomeTaxReportBuilder(Daten daten, Einstellungen cfg)
        {
            this.cfg = cfg;
            eingaben = daten.Einkommensteuerrechner;
            fall = daten.Fall;
            erwachsener = fall.Kunde;
            // Berechnen has to run before Ergebnis is read, so that the result reflects the inputs
            // just assigned.
            EinkommensteuerRechner rechner = new EinkommensteuerRechner();
            rechner.Eingaben = eingaben;
            rechner.Berechnen();
            ergebnis = rechner.Ergebnis;
            // PreparePDF is called once here, so every page that BuildReport adds belongs to this
            // one document.
            PDF_Creator = new cPDFWrapper_NEU_Derived(this.cfg.Optionen, PrintHelpers.getResourcesAssembly());
            PDF_Creator.PreparePDF("Beispielhaus AG", "Einkommensrechner");
        }


        /// <summary>
        /// Reads the print options, draws the sections in a fixed order (headline, detail tables,
        /// diagram, year table, notes, hint), then adds header, footer and cover and returns the
        /// wrapper.
        /// </summary>
        internal DWrapper BuildReport(einkommensteuerrechner_print_object o)
        {
            bool details = o.is_option_set("Angaben");
            bool tabelle = o.is_option_set("Tabelle");
            PDF_Creator.AddPage();
            // Starts 0.3 above the standard top border distance for the first page.
            cursor = PdfConstants.distance_border_top - 0.3;
            // The headline is drawn only when the salutation name is non-blank after trimming;
            // otherwise the cursor stays where it is.
            if (erwachsener.Ergebnisse.VollerNameMitAnrede.Trim().Length > 0)
            {
                HeadlineRenderer mygc = new HeadlineRenderer(PDF_Creator, cfg);
                cursor += mygc.DrawHeadline("Einkommensteuerberechnung für " + erwachsener.Ergebnisse.VollerNameMitAnrede, cursor, true);
            }
            // The two detail tables are drawn without a fit check, so they always go on the
            // current page.
            if (details)
            {
                cursor += Table_EStBerechnung();
                cursor += PdfConstants.distance_between_tables;
                cursor += Table_Steueraenderung();
                cursor += PdfConstants.distance_between_tables;
            }
            if (o.is_option_set("Diagramme"))
            {
                // Measuring pass: the diagram is built without drawing to get its height. For
                // example, with cursor 20, height 7 and a usable bottom of 26, 27 exceeds 26, so a
                // new page is started and the cursor is reset to the top border.
                if (cursor + Diagram_1(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    PDF_Creator.AddPage();
                    cursor = PdfConstants.distance_border_top;
                }
                // The diagram is built a second time, now drawn, at the possibly reset cursor.
                cursor += Diagram_1() + PdfConstants.distance_between_tables;
                // Pulls the next section up by 0.7, offsetting part of the table spacing and the
                // 0.3 that Diagram_1 adds to its height.
                cursor -= 0.7;
            }
            // The per-year table appears only with more than one year; a single year produces no
            // table even when the option is set.
            if (tabelle && ergebnis.Jahre.Count > 1)
            {
                // Assignment instead of addition, because the value returned by
                // draw_with_pagebreak is used as the new absolute position, which may be on a
                // later page.
                cursor = Table_Jahre() + PdfConstants.distance_between_tables;
            }
            if (o.is_option_set("Notizen"))
            {
                // Notes are skipped when HasText reports no text, even if the option is set.
                if (NotesTableLayout.HasText(eingaben.Notizen))
                {
                    // DrawNotes returns the position after the notes, so its result replaces the
                    // cursor.
                    cursor = NotesTableLayout.DrawNotes(eingaben.Notizen, cursor, PDF_Creator, cfg, false, Assignment.keine, "Notizen", null);
                }
            }
            // The hint table is always printed and uses the same measure-then-draw check as the
            // diagram.
            if (cursor + Table_Hinweis(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
            {
                PDF_Creator.AddPage();
                cursor = PdfConstants.distance_border_top;
            }
            cursor += Table_Hinweis() + PdfConstants.distance_between_tables;
            bool deckblatt = o.is_option_set("Deckblatt");
            bool inhaltsverzeichnis = o.is_option_set("Inhaltsverzeichnis");
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(deckblatt, inhaltsverzeichnis, "Einkommensteuerrechner");
            Assignment nr = Assignment.keine;
            // Only the splitting table (joint assessment) selects both persons; the base table leaves it at
            // keine.
            if (eingaben.Steuerberechnung_nach == eSteuerTabelle.Splittingtabelle)
                nr = Assignment.Beide;
            // Runs after all content, so that every page already exists when header, footer and
            // cover are added.
            PDF_Creator.CreateHeaderFooterCoverpage(cfg, fall, info, nr);
            return PDF_Creator.getDrawingWrapper();
        }

        /// <summary>
        /// One-column table with a single row holding the calculator's hint text; returns its
        /// height, whether drawn or only measured.
        /// </summary>
        double Table_Hinweis(bool draw = true)
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), new List<double>() { 16.5 }, new XPoint(PdfConstants.distance_border_left, cursor), PDF_Creator.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);
            // The outline entry is added only when drawing, so the measuring pass does not create
            // a second bookmark.
            if (draw) PDF_Creator.add_outline(tn.headline);
            tn.add_row();
            tn.get_cell(1).text = ergebnis.WichtigerHinweis;
            var c = tn.get_column(1).HAlign(HAlignment.Left);
            if (draw)
                tn.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), true);
            return tn.GetHeight();
        }
        /// <summary>
        /// Two-column table whose row holds a bar chart comparing old and new results, with a
        /// legend below the chart; returns the table height plus 0.3.
        /// </summary>
        double Diagram_1(bool draw = true)
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), new List<double>() { 8.0, 8.5 }, new XPoint(PdfConstants.distance_border_left, cursor), PDF_Creator.GetGFXLast(), PdfConstants.table_width, "Diagramm", false);
            if (draw) PDF_Creator.add_outline(tn.headline);
            // Scale applied to row height (8.2 × 0.85 = 6.97), chart row rectangle, chart and
            // legend heights.
            double my_factor = 0.85;
            tn.add_row();
            tn.row_height = 8.2 * my_factor;
            tn.set_chart_row();
            ChartData cd = new ChartData();
            BarLine bl_netto = new BarLine(XColor.FromArgb(0, 100, 00), "Einkommen nach Steuern");
            BarLine bl_summe = new BarLine(XColor.FromArgb(240, 00, 00), "EkSt + Soli + KiSt");
            // Each bar line gets two bars in the same order, the old result first and the new
            // result second, matching the two x-labels added below.
            bl_netto.Add(new Bar(ergebnis.Ergebnis_alt.Netto, ergebnis.Ergebnis_alt.Netto.toEuroString(), null));
            bl_netto.Add(new Bar(ergebnis.Ergebnis_neu.Netto, ergebnis.Ergebnis_neu.Netto.toEuroString(), null));
            // Tax-sum bars pass the formatted income as their third argument, while the net bars
            // pass null.
            bl_summe.Add(new Bar(ergebnis.Ergebnis_alt.Summe, ergebnis.Ergebnis_alt.Summe.toEuroString(), ergebnis.Ergebnis_alt.Einkommen.toEuroString()));
            bl_summe.Add(new Bar(ergebnis.Ergebnis_neu.Summe, ergebnis.Ergebnis_neu.Summe.toEuroString(), ergebnis.Ergebnis_neu.Einkommen.toEuroString()));
            // The tax-sum line is added before the net line, which fixes their order in the chart
            // data.
            cd.AddBarLine(bl_summe);
            cd.AddBarLine(bl_netto);
            cd.AddXLabel("Einkommensteuer nach §32a EStG");
            // Non-negative changes, zero included, get an explicit "+ " prefix; negative values
            // rely on the formatted amount for their sign.
            if (eingaben.EinkommensMehrungMinderung >= 0)
                cd.AddXLabel("Steuer nach Einkommensveränderung\r\n(+ " + eingaben.EinkommensMehrungMinderung.toEuroString() + ")");
            else
                cd.AddXLabel("Steuer nach Einkommensveränderung\r\n(" + eingaben.EinkommensMehrungMinderung.toEuroString() + ")");
            cd.use_big_label_font = true;
            cd.force_drawing_every_label = true;
            cd.adjust_highest_value_factor = 1.1;
            XRect chart_row_rect = tn.get_chart_row_rect();
            // The chart area is derived from this scaled rectangle and is scaled again two lines
            // later. Its height is therefore (0.85 × row rect height − 0.5) × 0.85.
            chart_row_rect.Height *= my_factor;
            XRect chart = new XRect(new XPoint(chart_row_rect.Left + 2, chart_row_rect.Top + 0.5), new XPoint(chart_row_rect.Right - 2, chart_row_rect.Bottom));
            // The legend is placed relative to the chart bottom before the chart height is scaled,
            // so its position does not follow that later shrink.
            XRect legend_rect = new XRect(new XPoint(chart.Left + 3, chart.Bottom + 0.6), new XPoint(chart.Left + 7, chart.Bottom + 1.4));
            cd.reverse_label_order = true;
            chart.Height = chart.Height * my_factor;
            legend_rect.Height = legend_rect.Height * my_factor;
            // Chart and legend objects are built in both passes, but only drawn when draw is true.
            BarChart_ALT bc = new BarChart_ALT(cfg, PDF_Creator.GetGFXLast(), chart, cd, "Vergleich Steuerbelastung vor/nach Einkommensänderung");
            Legend_NEU leg = new Legend_NEU(cfg, PDF_Creator.GetGFXLast(), legend_rect, cd);
            if (draw)
            {
                tn.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), true);
                bc.Draw();
                leg.Draw();
            }
            return tn.GetHeight() + 0.3;
        }
        /// <summary>
        /// Four-column table for the original tax year: label, amount, an "=" column, and a rate or
        /// derived figure. Many rows appear only under conditions, so its height varies.
        /// </summary>
        double Table_EStBerechnung(bool draw = true)
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), new List<double>() { 10.0, 4.5, 0.4, 1.5 }, new XPoint(PdfConstants.distance_border_left, cursor), PDF_Creator.GetGFXLast(), PdfConstants.table_width, "Einkommensteuer nach § 32a, b und § 34 EStG im Steuerjahr " + SteuerjahreConverter.Convert(eingaben.Steuerjahr), false);
            if (draw) PDF_Creator.add_outline(tn.headline);
            tn.add_row();
            tn.get_cell(1).text = "Steuerberechnung nach";
            if (eingaben.Steuerberechnung_nach == eSteuerTabelle.Grundtabelle)
                tn.get_cell(2).text = "Grundtabelle";
            else
                tn.get_cell(2).text = "Splittingtabelle";
            tn.add_row();
            tn.get_cell(1).text = "Kirchensteuerpflichtig / Kinder- / Betreuungsfreibetrag";
            // With the fractional display, a non-zero whole count is shown with a comma before the
            // fraction, and column 4 shows their sum. For example, a count of 2 plus a fraction of
            // 0.5 gives 2.5, formatted with one to three decimals.
            if (eingaben.UnterjaehrigerKinderfreibetragAnzeigen)
            {
                string str_KFB = "";
                if (eingaben.UnterjaehrigerKinderfreibetrag != eAnzahl.Anzahl0)
                    str_KFB = AnzahlConverter.Convert(eingaben.UnterjaehrigerKinderfreibetrag) + ", ";
                str_KFB += eingaben.UnterjaehrigerKinderfreibetragNachkomma.Convert();
                tn.get_cell(2).text = (eingaben.Kirchensteuerpflichtig ? "Ja" : "Nein") + " / " + str_KFB;
                tn.get_cell(3).text = "=";
                tn.get_cell(4).text = (AnzahlConverter.ToInt(eingaben.UnterjaehrigerKinderfreibetrag) + eingaben.UnterjaehrigerKinderfreibetragNachkomma.ConvertToDouble()).ToString("0.0##");
            }
            else
                tn.get_cell(2).text = (eingaben.Kirchensteuerpflichtig ? "Ja" : "Nein") + " / " + eingaben.KinderFreibetrag.Convert();
            // The federal state row matters only for church tax and is omitted otherwise.
            if (eingaben.Kirchensteuerpflichtig)
            {
                tn.add_row();
                tn.get_cell(1).text = "Bundesland";
                tn.get_cell(2).text = BundeslandConverter.Convert(eingaben.Bundesland);
            }
            // When income and taxable income differ, both are listed with the taxable income row
            // in bold; when they are equal, one combined row is used.
            if (ergebnis.Ergebnis_alt.Einkommen != ergebnis.Ergebnis_alt.zvE)
            {
                tn.add_row();
                tn.get_cell(1).text = "Einkommen (§ 2 Abs. 4 EStG)";
                tn.get_cell(2).text = ergebnis.Ergebnis_alt.Einkommen.toEuroString();

                tn.add_row();
                tn.get_cell(1).text = "zu versteuerndes Einkommen (§ 2 Abs. 5 EStG)";
                tn.get_cell(2).text = ergebnis.Ergebnis_alt.zvE.toEuroString();
                // tn.row is the most recently added row, so the font change applies only to the
                // taxable income row.
                var d1 = tn.row.Font(PdfConstants.bold_font);
            }
            else
            {
                tn.add_row();
                tn.get_cell(1).text = "Einkommen / zu versteuerndes Einkommen (§ 2 Abs. 4, 5 EStG)";
                tn.get_cell(2).text = ergebnis.Ergebnis_alt.Einkommen.toEuroString();
            }
            // The next three optional amount rows appear only when the input is non-zero.
            if (eingaben.Einkommensersatzleistungen != 0)
            {
                tn.add_row();
                tn.get_cell(1).text = "Einkommensersatzleistungen nach § 32b EStG";
                tn.get_cell(2).text = eingaben.Einkommensersatzleistungen.toEuroString();
            }
            if (eingaben.AusserordentlicheEinkuenfte != 0)
            {
                tn.add_row();
                tn.get_cell(1).text = "außerordentliche Einkünfte nach § 34 EStG";
                tn.get_cell(2).text = eingaben.AusserordentlicheEinkuenfte.toEuroString();
            }
            if (eingaben.EinkuenfteAusKapitalvermoegen != 0)
            {
                tn.add_row();
                tn.get_cell(1).text = "Einkünfte aus Kapitalvermögen § 20 EStG";
                tn.get_cell(2).text = eingaben.EinkuenfteAusKapitalvermoegen.toEuroString();
            }
            tn.add_row();
            // The label notes a manual tax adjustment, showing "+" for increases and relying on
            // the formatted amount's sign for decreases.
            if (eingaben.EinkommensteuerMehrungMinderung == 0)
                tn.get_cell(1).text = "Einkommensteuer";
            else if (eingaben.EinkommensteuerMehrungMinderung > 0)
                tn.get_cell(1).text = "Einkommensteuer (inkl. EKSt-Mehrung +" + eingaben.EinkommensteuerMehrungMinderung.toEuroString() + ")";
            else
                tn.get_cell(1).text = "Einkommensteuer (inkl. EKSt-Minderung " + eingaben.EinkommensteuerMehrungMinderung.toEuroString() + ")";
            tn.get_cell(2).text = ergebnis.Ergebnis_alt.ESt.toEuroString();
            tn.get_cell(3).text = "=";
            tn.get_cell(4).text = ergebnis.Ergebnis_alt.Durchschnittssteuersatz_Est.toProzentString100();
            tn.add_row();
            tn.get_cell(1).text = "Solidaritätszuschlag";
            tn.get_cell(2).text = ergebnis.Ergebnis_alt.Soli.toEuroString();
            tn.get_cell(3).text = "=";
            tn.get_cell(4).text = ergebnis.Ergebnis_alt.Durchschnittssteuersatz_Soli.toProzentString100();
            if (eingaben.Kirchensteuerpflichtig)
            {
                tn.add_row();
                tn.get_cell(1).text = "Kirchensteuer " + ergebnis.Ergebnis_alt.KirchensteuerSatz.toProzentString();
                tn.get_cell(2).text = ergebnis.Ergebnis_alt.KiSt.toEuroString();
                tn.get_cell(3).text = "=";
                tn.get_cell(4).text = ergebnis.Ergebnis_alt.Durchschnittssteuersatz_KiSt.toProzentString100();
            }
            tn.add_row();
            tn.get_cell(1).text = "Summe Steuern / Durchschnittssteuersatz";
            tn.get_cell(2).text = ergebnis.Ergebnis_alt.EstGesamt.toEuroString();
            tn.get_cell(3).text = "=";
            tn.get_cell(4).text = ergebnis.Ergebnis_alt.Durchschnittssteuersatz.toProzentString();
            // Bolds the tax total row, the last row added.
            var d5 = tn.row.Font(PdfConstants.bold_font);
            tn.add_row();
            tn.get_cell(1).text = "Grenzsteuersatz der letzten 100,00 €";
            tn.get_cell(2).text = ergebnis.Ergebnis_alt.GrenzsteuerSatzEst.toProzentString();
            // The flat-rate tax row is shown only when that amount is non-zero.
            if (ergebnis.Ergebnis_alt.Abgeltungssteuer != 0)
            {
                tn.add_row();
                tn.get_cell(1).text = "Abgeltungssteuer";
                tn.get_cell(2).text = ergebnis.Ergebnis_alt.Abgeltungssteuer.toEuroString();
            }
            var d3 = tn.get_column(1).HAlign(HAlignment.Left);
            var d4 = tn.get_column(2).HAlign(HAlignment.Right);
            var d6 = tn.get_column(4).HAlign(HAlignment.Right);
            // Applied after all rows exist so that it covers every cell of the finished table.
            PDF_Creator.RedIfNeg(tn.all);
            if (draw)
                tn.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), true);
            return tn.GetHeight();
        }
        /// <summary>
        /// Same four-column layout as the original-year table, filled from the new result and the
        /// comparison tax year.
        /// </summary>
        double Table_Steueraenderung(bool draw = true)
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), new List<double>() { 10.0, 4.5, 0.4, 1.5 }, new XPoint(PdfConstants.distance_border_left, cursor), PDF_Creator.GetGFXLast(), PdfConstants.table_width, "Steuer nach Einkommensveränderung im Steuerjahr " + SteuerjahreConverter.Convert(eingaben.SteuerjahrVergleich), false);
            if (draw) PDF_Creator.add_outline(tn.headline);
            tn.add_row();
            tn.get_cell(1).text = "Einkommensmehrung(+) / -minderung(-)";
            tn.get_cell(2).text = eingaben.EinkommensMehrungMinderung.toEuroString();
            tn.add_row();
            tn.get_cell(1).text = "Neues zu versteuerndes Einkommen";
            tn.get_cell(2).text = (ergebnis.Ergebnis_neu.zvE).toEuroString();
            // Bolds the new taxable income row just added.
            var d5 = tn.row.Font(PdfConstants.bold_font);

            tn.add_row();
            if (eingaben.EinkommensteuerNeuMehrungMinderung == 0)
                tn.get_cell(1).text = "Einkommensteuer Neu";
            else if (eingaben.EinkommensteuerNeuMehrungMinderung > 0)
                tn.get_cell(1).text = "Einkommensteuer Neu (inkl. EKSt-Mehrung +" + eingaben.EinkommensteuerNeuMehrungMinderung.toEuroString() + ")";
            else
                tn.get_cell(1).text = "Einkommensteuer Neu (inkl. EKSt-Minderung " + eingaben.EinkommensteuerNeuMehrungMinderung.toEuroString() + ")";
            tn.get_cell(2).text = ergebnis.Ergebnis_neu.ESt.toEuroString();
            tn.get_cell(3).text = "=";
            tn.get_cell(4).text = ergebnis.Ergebnis_neu.Durchschnittssteuersatz_Est.toProzentString100();
            tn.add_row();
            tn.get_cell(1).text = "Solidaritätszuschlag Neu";
            tn.get_cell(2).text = ergebnis.Ergebnis_neu.Soli.toEuroString();
            tn.get_cell(3).text = "=";
            tn.get_cell(4).text = ergebnis.Ergebnis_neu.Durchschnittssteuersatz_Soli.toProzentString100();
            if (eingaben.Kirchensteuerpflichtig)
            {
                tn.add_row();
                tn.get_cell(1).text = "Kirchensteuer Neu";
                tn.get_cell(2).text = ergebnis.Ergebnis_neu.KiSt.toEuroString();
                tn.get_cell(3).text = "=";
                tn.get_cell(4).text = ergebnis.Ergebnis_neu.Durchschnittssteuersatz_KiSt.toProzentString100();
            }
            tn.add_row();
            tn.get_cell(1).text = "Summe Neu";
            tn.get_cell(2).text = ergebnis.Ergebnis_neu.EstGesamt.toEuroString();
            tn.get_cell(3).text = "=";
            tn.get_cell(4).text = ergebnis.Ergebnis_neu.Durchschnittssteuersatz.toProzentString();
            var d6 = tn.row.Font(PdfConstants.bold_font);
            // The block of differences and marginal rates appears only when income or the new tax
            // has been changed manually; with both at zero, the table ends at the new total.
            if (eingaben.EinkommensMehrungMinderung != 0 || eingaben.EinkommensteuerNeuMehrungMinderung != 0)
            {
                tn.add_row();
                tn.get_cell(1).text = "Änderungen / Grenzsteuersatz";
                // Section heading row in bold, with no amounts.
                var d7 = tn.row.Font(PdfConstants.bold_font);
                tn.add_row();
                tn.get_cell(1).text = "Einkommensteueränderung";
                tn.get_cell(2).text = ergebnis.Ergebnis_Differenz.ESt.toEuroString();
                tn.get_cell(3).text = "=";
                // Each difference row pairs the change in an amount with its marginal rate taken
                // from the difference result.
                tn.get_cell(4).text = ergebnis.Ergebnis_Differenz.GrenzsteuerSatzEst.toProzentString();
                tn.add_row();
                tn.get_cell(1).text = "Solidaritätszuschlag";
                tn.get_cell(2).text = (ergebnis.Ergebnis_Differenz.Soli).toEuroString();
                tn.get_cell(3).text = "=";
                tn.get_cell(4).text = (ergebnis.Ergebnis_Differenz.GrenzsteuerSatzSoli).toProzentString();
                if (eingaben.Kirchensteuerpflichtig)
                {
                    tn.add_row();
                    tn.get_cell(1).text = "Kirchensteuer";
                    tn.get_cell(2).text = (ergebnis.Ergebnis_Differenz.KiSt).toEuroString();
                    tn.get_cell(3).text = "=";
                    tn.get_cell(4).text = (ergebnis.Ergebnis_Differenz.GrenzsteuerSatzKiSt).toProzentString();
                }
                tn.add_row();
                tn.get_cell(1).text = "Summe Steueränderung";
                tn.get_cell(2).text = (ergebnis.Ergebnis_Differenz.Summe).toEuroString();
                tn.get_cell(3).text = "=";
                tn.get_cell(4).text = (ergebnis.Ergebnis_Differenz.GrenzsteuerSatz).toProzentString();
            }
            var d3 = tn.get_column(2).HAlign(HAlignment.Right);
            var d4 = tn.get_column(4).HAlign(HAlignment.Right);
            PDF_Creator.RedIfNeg(tn.all);
            if (draw)
                tn.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), true);
            return tn.GetHeight();
        }
        /// <summary>
        /// Seven-column table of results per year, drawn with automatic page breaks; unlike the
        /// other tables it has no measuring mode and always adds its outline entry.
        /// </summary>
        double Table_Jahre()
        {
            TableNeu_NEU tn = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen), new List<double>() { 2.75, 2.75, 2.3, 2.1, 2.1,2, 2.5 }, new XPoint(PdfConstants.distance_border_left, cursor), PDF_Creator.GetGFXLast(), PdfConstants.table_width, "Tabelle", false);
            PDF_Creator.add_outline(tn.headline);
            // Callbacks: one builds the header row, one builds the row for a year index from 0 to
            // Jahre.Count − 1, a third is empty, and the last applies alternating colours and red
            // negatives.
            return tn.draw_with_pagebreak(
                () => {
                    tn.add_row();
                    tn.get_cell(1).text = "Einkommen\r\n(§ 2 Abs. 4 EStG)";
                    tn.get_cell(2).text = "zu versteuerndes\r\nEinkommen\r\n(§ 2 Abs. 5 EStG)";
                    tn.get_cell(3).text = "Einkommens-\r\nsteuer";
                    tn.get_cell(4).text = "Solidaritäts-\r\nzuschlag";
                    // The church tax header shows the rate from the original result, not a rate
                    // per year.
                    tn.get_cell(5).text = "Kirchen-\r\nsteuer\r\n" + ergebnis.Ergebnis_alt.KirchensteuerSatz.toProzentString();
                    tn.get_cell(6).text = "Durch-\r\nschnitts-\r\nsteuersatz";
                    tn.get_cell(7).text = "Grenz-\r\nsteuer-\r\nsatz";
                    var tn_row1 = tn.row.Font(PdfConstants.medium_bold_font).HVAlign(5).Set_Border_TB();
                },
                jahr => {
                    tn.add_row();
                    tn.get_cell(1).text = (ergebnis.Jahre[jahr].Einkommen).toEuroString();
                    tn.get_cell(2).text = (ergebnis.Jahre[jahr].zvE).toEuroString();
                    // Zero tax amounts and rates are printed with the dash format instead of a
                    // zero value.
                    tn.get_cell(3).text = (ergebnis.Jahre[jahr].ESt).toEuroString(eStringFormatZero.Strich);
                    tn.get_cell(4).text = (ergebnis.Jahre[jahr].Soli).toEuroString(eStringFormatZero.Strich);
                    tn.get_cell(5).text = (ergebnis.Jahre[jahr].KiSt).toEuroString(eStringFormatZero.Strich);
                    tn.get_cell(6).text = ergebnis.Jahre[jahr].Durchschnittssteuersatz.toProzentString(eStringFormatZero.Strich);
                    tn.get_cell(7).text = ergebnis.Jahre[jahr].GrenzsteuerSatz.toProzentString(eStringFormatZero.Strich);
                    var tn_row1_2 = tn.row.Font(PdfConstants.medium_normal_font).HAlign(HAlignment.Center);
                },
                () => { },
                () => {
                    // The odd-row colour depends on the blue theme setting; even rows stay white.
                    PDF_Creator.AlternateTableColors(tn, XColors.White, cfg.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
                    PDF_Creator.RedIfNeg(tn.all);
                }
                , ergebnis.Jahre.Count, PDF_Creator, cursor, cPDFWrapper_NEU_Derived.GetDWrapperOptions(cfg.Optionen));
        }
    }


}
