/*
 * Builds the multi-page asset structure analysis PDF for one planning case. The constructor runs
 * the VSA calculation once and keeps its result, which every drawing method then reads. `Render`
 * creates the shared PDF wrapper through `GetWrapper` and calls the table, chart and matrix
 * helpers page by page, threading a running vertical position `y` between them. Header, footer,
 * cover page and contents are added last, over the pages already drawn. The helpers draw through
 * `this.wrapper` directly, so they only work after `GetWrapper` has run.
 */
namespace Reports
{
    using DrawingWrapper;
    using Finanzplaner;
    using Finanzplaner.Charts;
    using Finanzplaner.Data;
    using Finanzplaner.FromInterop.Pdf.Common;
    using Finanzplaner.Kundenverwaltung;
    using Finanzplaner.PdfSharp;
    using Finanzplaner.PDFGenerator;
    using Finanzplaner.Rechner;
    using Finanzplaner.Ressourcen.Properties;
    using Finanzplaner.VSA;
    using PdfSharp;
    using PdfSharp.Drawing;
    using PdfSharp.Drawing.Layout;
    using PdfSharp.Pdf;
    using System;
    using System.Collections.Generic;

    internal sealed class PlannerReport
    {
        private VSAEingaben vsaInputs;
        /// <summary>
        /// Computed once in the constructor from `vsaInputs`; all tables and charts read from this
        /// object rather than recalculating.
        /// </summary>
        private VSAErgebnis vsaResult;
        private Fall planningCase;
        private Einstellungen settings;
        private vsa_print_object printObject;
        /// <summary>
        /// Static so the field initializers below can use it; every font in this class shares the
        /// Unicode encoding.
        /// </summary>
        public static XPdfFontOptions fontOptions = new XPdfFontOptions(PdfFontEncoding.Unicode);
        private const double SectionSpacing = 2.2;
        /// <summary>
        /// Space reserved for the allocation box. `Render` requires `BoxHeight + 1.0` (4.5) of room
        /// above the bottom margin before drawing the allocation on the current page.
        /// </summary>
        private const double BoxHeight = 3.5;
        private const double ImageOffset = 1.7;
        /// <summary>
        /// Full table width. The column widths of both tables add up to it, the ruled note lines
        /// span it, and the allocation legend box ends at `x + 17.1`.
        /// </summary>
        private const double TableWidth = 17.1;
        private cPDFWrapper_NEU_Derived wrapper;
        /// <summary>
        /// Cache filled on the first call to `GetExpenditureDataPoints`; it stays null until then.
        /// </summary>
        private DataPointCollection expenseDataPoints;
        private XColor textColor;
        /// <summary>
        /// Side length of the coloured legend squares next to each allocation row.
        /// </summary>
        private double legendBoxSize = 0.18;
        /// <summary>
        /// These four colours are shared by the allocation pie slices and the matching legend
        /// squares. Keeping them in fields keeps both in step.
        /// </summary>
        private XColor nominalColor = XColor.FromArgb(0xa4, 5, 5);
        private XColor productiveColor = XColor.FromArgb(5, 0x3a, 5);
        private XColor commodityColor = XColor.FromArgb(5, 0x4e, 5);
        private XColor intrinsicColor = XColor.FromArgb(5, 0x6c, 5);
        private XFont font8 = new XFont("Arial", 8.0, XFontStyleEx.Regular, fontOptions);
        private XFont font9 = new XFont("Arial", 9.0, XFontStyleEx.Regular, fontOptions);
        private XFont font10 = new XFont("Arial", 10.0, XFontStyleEx.Regular, fontOptions);
        private XFont font11Bold = new XFont("Arial", 11.0, XFontStyleEx.Bold, fontOptions);
        private XFont font12Bold = new XFont("Arial", 12.0, XFontStyleEx.Bold, fontOptions);
        private XFont font14Bold = new XFont("Arial", 14.0, XFontStyleEx.Bold, fontOptions);
        /// <summary>
        /// Small fonts used for the header and body rows of both asset tables.
        /// </summary>
        private XFont headerFont = new XFont("Arial", 6.5, XFontStyleEx.Bold, fontOptions);
        private XFont cellFont = new XFont("Arial", 6.5, XFontStyleEx.Regular, fontOptions);

        /// <summary>
        /// Runs the VSA calculation at construction. `data.VSA` is both stored as `vsaInputs` and
        /// assigned to the calculator before `Berechnen`, so the notes printed later come from the
        /// same inputs the result was computed from.
        /// </summary>
        internal PlannerReport(Daten data, Einstellungen settings)
        {
            this.planningCase = data.Fall;
            this.settings = settings;
            // The calculator is created for the case and is only kept long enough to read
            // `Ergebnis`.
            VSA vsa = new VSA(this.planningCase);
            vsa.Eingaben = this.vsaInputs = data.VSA;
            vsa.Berechnen();
            this.vsaResult = vsa.Ergebnis;
            this.textColor = this.settings.Optionen.UseBlueTheme ? XColors.White : XColors.Black;
        }

        /// <summary>
        /// Creates the wrapper lazily on first call and returns the same instance afterwards. The
        /// drawing helpers use the `wrapper` field without this check, so `Render` must call this
        /// before any of them.
        /// </summary>
        internal cPDFWrapper_NEU_Derived GetWrapper()
        {
            if (this.wrapper == null)
            {
                this.wrapper = new cPDFWrapper_NEU_Derived(this.settings.Optionen, PrintHelpers.getResourcesAssembly());
            }
            return this.wrapper;
        }

        /// <summary>
        /// The asset structure analysis (VSA) of the case: the asset tables (liquid, insurance and
        /// pension assets) with the split of the whole assets into the four asset classes, the
        /// asset matrix, the charts of public debt, federal spending, life insurance investments
        /// and purchasing power, and, as ticked, a page for notes; then header, footer, cover page
        /// and contents.
        /// </summary>
        internal DWrapper Render(vsa_print_object po)
        {
            this.printObject = po;
            cPDFWrapper_NEU_Derived pdf = this.GetWrapper();
            pdf.PreparePDF("Musterberatung AG", "Vermögensstrukturanalyse");
            double left = PdfConstants.distance_border_left;
            // Lowest usable y position on a page. It drives both the page-break check before the
            // allocation box and the height of the ruled note area.
            double unten = PdfConstants.page_height - PdfConstants.distance_border_bottom;

            pdf.AddPage(PageOrientation.Portrait);
            double y = PdfConstants.distance_border_top;
            HeadlineRenderer headline = new HeadlineRenderer(pdf, this.settings);
            pdf.add_outline("Vermögensstrukturanalyse");
            // `DrawHeadline` returns the height it used. Adding it plus the table spacing moves
            // `y` below the headline.
            y += headline.DrawHeadline("Vermögensstrukturanalyse für " + this.planningCase.Kunde.Vorname + " " + this.planningCase.Kunde.Nachname, y) + PdfConstants.distance_between_tables;
            // Each asset table returns the y at its bottom, possibly on a later page, so the next
            // table starts right below it. A table with no rows returns `y` unchanged.
            y = this.DrawAssetTable(left, y, eVermoegensart.Liquide) + PdfConstants.distance_between_tables;
            y = this.DrawAssetTable(left, y, eVermoegensart.Versicherung) + PdfConstants.distance_between_tables;
            y = this.DrawAssetTable(left, y, eVermoegensart.Rente) + PdfConstants.distance_between_tables;
            // Forces a new page when the allocation box would cross the bottom margin. For
            // example, if `y` is 25.0 and `unten` is 28.0, then 25.0 + 4.5 = 29.5 is greater than
            // 28.0, so the box moves to the top of a fresh page.
            if (y + BoxHeight + 1.0 > unten)
            {
                pdf.AddPage(PageOrientation.Portrait);
                y = PdfConstants.distance_border_top;
            }
            // Pie chart 9.5 wide and 4.5 high, summarising liquid, insurance and pension assets
            // together.
            this.DrawAssetAllocation(left, y, 9.5, BoxHeight + 1.0, this.vsaResult.Vermoegensaufteilung_Liquide_und_Versicherung_und_Renten);

            pdf.AddPage(PageOrientation.Portrait);
            pdf.add_outline("Vermögensmatrix");
            this.DrawAssetMatrix(left, PdfConstants.distance_border_top + 1.0);

            pdf.AddPage(PageOrientation.Portrait);
            pdf.add_outline("Staatsverschuldung und Bundeshaushalt");
            // Debt chart in the top part of the page, 14.1 wide (`TableWidth` − 3) and 9 high. The
            // expenditure pie below starts 10 lower, so the two stack without overlap.
            this.DrawDebtChart(left, PdfConstants.distance_border_top, TableWidth - 3.0, 9.0);
            this.DrawExpenditureChart(left, PdfConstants.distance_border_top + 10.0, 12.0, 9.0);

            pdf.AddPage(PageOrientation.Portrait);
            pdf.add_outline("Lebensversicherungen und Kaufkraft");
            // Life insurance pie at the top of this page. The purchasing power chart is passed a
            // height of 0.0 because it places itself at a fixed vertical band (15.5 to 19.99)
            // derived from that height.
            this.DrawLifeInsuranceChart(left, PdfConstants.distance_border_top, 12.0, 9.0);
            this.DrawPurchasingPowerChart(left, PdfConstants.distance_border_top, TableWidth, 0.0);

            if (po.is_option_set(vsa_print_object._print_notizen_str))
            {
                // The notes entered in the calculator, then ruled lines for further notes on the
                // rest of the page.
                pdf.AddPage(PageOrientation.Portrait);
                pdf.add_outline("Notizen");
                y = NotesTableLayout.DrawNotes(this.vsaInputs.Notizen, PdfConstants.distance_border_top, pdf, this.settings);
                // A return of 0.0 is handled as no notes having been drawn. In that case only the
                // "Notizen" headline is drawn, and `y` becomes the position below it.
                if (y == 0.0)
                {
                    y = PdfConstants.distance_border_top + headline.DrawHeadline("Notizen", PdfConstants.distance_border_top);
                }
                // Ruled lines are only added when more than 2.0 is left above the bottom margin.
                // One unit below the lines stays blank.
                if (y < unten - 2.0)
                {
                    this.DrawNoteLines(unten - y - 1.0, y, left);
                }
            }

            // Cover page and contents follow the print options. This runs after all content pages
            // exist so the header, footer and contents can cover them.
            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str), po.is_option_set(print_object._print_inhaltsverzeichnis_str), "Vermögensstrukturanalyse");
            // Cases with two persons are labelled for both; otherwise only for the customer.
            pdf.CreateHeaderFooterCoverpage(this.settings, this.planningCase, info, this.planningCase.AnzahlPersonen == 2 ? Assignment.Beide : Assignment.Kunde);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Returns the y below the drawn table. Liquid and insurance assets use precomputed result
        /// lists; pension assets are drawn from the case's provisions, with page breaks handled
        /// here.
        /// </summary>
        private double DrawAssetTable(double x, double y, eVermoegensart assetType)
        {
            if (assetType == eVermoegensart.Liquide)
            {
                return this.DrawEntryTable(x, y, this.vsaResult.ListeLiquidesvermoegen, "Liquide Vermögenswerte");
            }
            if (assetType == eVermoegensart.Versicherung)
            {
                return this.DrawEntryTable(x, y, this.vsaResult.ListeVersicherungsvermoegen, "Versicherungsvermögen");
            }
            // `count` is the number of provisions still to draw. `localIndex` is how many of them
            // the last `DrawPensionTable` call fitted on its page.
            List<IVSAVorsorge> provisions = new List<IVSAVorsorge>();
            int count = 0;
            int localIndex = 0;
            switch (assetType)
            {
                case eVermoegensart.Versicherung:
                    foreach (Vorsorge vorsorge in this.planningCase.Vorsorgen.Versicherung)
                    {
                        if (vorsorge.Aktiv && ((vorsorge.Zuordnung != Assignment.Kunde) || (this.planningCase.Zuordnungen.VSA != Assignment.Partner)) && ((vorsorge.Zuordnung != Assignment.Partner) || (this.planningCase.Zuordnungen.VSA != Assignment.Kunde)))
                        {
                            provisions.Add(vorsorge);
                            count++;
                        }
                    }
                    break;
                case eVermoegensart.Rente:
                    foreach (Vorsorge vorsorge2 in this.planningCase.Vorsorgen.Renten)
                    {
                        // Keeps an active provision unless it belongs to the person the analysis
                        // is not assigned to. A customer's provision is dropped when the VSA is
                        // set to the partner, and a partner's provision when it is set to the
                        // customer. Provisions for both, or an analysis for both, always pass.
                        if (vorsorge2.Aktiv && ((vorsorge2.Zuordnung != Assignment.Kunde) || (this.planningCase.Zuordnungen.VSA != Assignment.Partner)) && ((vorsorge2.Zuordnung != Assignment.Partner) || (this.planningCase.Zuordnungen.VSA != Assignment.Kunde)))
                        {
                            provisions.Add(vorsorge2);
                            count++;
                        }
                    }
                    break;
                default:
                    throw new Exception("No valid value for eVermögensart");
            }
            // With no matching provisions, nothing is drawn (not even the title), and `y` is
            // returned unchanged.
            if (count == 0)
            {
                return y;
            }
            // `DrawPensionTable` returns the table height, so adding it to `y` gives the bottom of
            // the table. `localIndex` now holds the number of rows that fitted.
            double num2 = y + this.DrawPensionTable(x, y, provisions, ref localIndex, assetType);
            // Each pass puts the rows that did not fit on a new page. For example, with 30
            // provisions of which 18 fit, the first loop pass removes those 18, leaving 12, and
            // draws them starting at y = 2.5.
            while (localIndex < count)
            {
                this.wrapper.AddPage(PageOrientation.Portrait);
                y = 2.5;
                // RemoveRange uses the count from the previous pass before it is reset. Count is
                // reduced by the same rows, so the loop condition compares against the rows left.
                provisions.RemoveRange(0, localIndex);
                count -= localIndex;
                localIndex = 0;
                num2 = 2.5 + this.DrawPensionTable(x, y, provisions, ref localIndex, assetType);
            }
            // Bottom of the last table part, which is on the current page.
            return num2;
        }

        private double DrawEntryTable(double x, double y, List<VSAEintrag> entries, string title)
        {
            // The nine column widths add up to 3.7 + 3.8 + 1.5 + 2.0 + 4 × 1.4 + 0.5 = 17.1, the
            // table width given right after.
            TableNeu_NEU table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double> { 3.7, 3.8, 1.5, 2.0, 1.4, 1.4, 1.4, 1.4, 0.5 }, new XPoint(x, y), this.wrapper.GetGFXLast(), 17.1, title, false);
            table._draw_border = false;
            double bottom = y;
            // `draw_with_pagebreak` is given callbacks: one building the header row, one building
            // a body row for a given element index, and two empty ones. It is also given the
            // element count and the wrapper, and returns the y this method hands back.
            return table.draw_with_pagebreak(delegate {
                table.add_row();
                table.get_cell(1).HAlign(HAlignment.Center).text = "Vermögen";
                table.get_cell(2).HAlign(HAlignment.Center).text = "Beschreibung";
                table.get_cell(3).HAlign(HAlignment.Center).text = "Zuordnung";
                table.get_cell(4).HAlign(HAlignment.Right).text = "Betrag";
                table.get_cell(5).HAlign(HAlignment.Center).text = "Nominal- werte";
                table.get_cell(6).HAlign(HAlignment.Center).text = "Produktiv- kapital";
                table.get_cell(7).HAlign(HAlignment.Center).text = "Rohstoffe";
                table.get_cell(8).HAlign(HAlignment.Center).text = "intrinsische Werte";
                table.get_cell(9).text = "B";
                table.row.Font(this.headerFont).VAlign(VAlignment.Center).BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
            }, delegate (int iElement) {
                table.add_row();
                table.get_cell(1).XOffset(0.1).text = entries[iElement].Vorsorge;
                table.get_cell(2).XOffset(0.1).text = entries[iElement].Beschreibung;
                table.get_cell(3).XOffset(0.1).text = ZuordnungsConverter.Convert(entries[iElement].Zuordnung);
                // Amounts are right-aligned with a small inset from the right edge. The four share
                // columns use centred percentage strings.
                table.get_cell(4).HAlign(HAlignment.Right).XOffset(-0.1).text = entries[iElement].Wert.toEuroString(eStringFormatZero.Leer, false);
                table.get_cell(5).HAlign(HAlignment.Center).text = entries[iElement].AnteilNominel.toProzentString100(true);
                table.get_cell(6).HAlign(HAlignment.Center).text = entries[iElement].AnteilProduktiv.toProzentString100(true);
                table.get_cell(7).HAlign(HAlignment.Center).text = entries[iElement].AnteilRohstoff.toProzentString100(true);
                table.get_cell(8).HAlign(HAlignment.Center).text = entries[iElement].AnteilIntrinsich.toProzentString100(true);
                table.get_cell(9).text = string.Empty;
                table.row.VAlign(VAlignment.Center).Font(this.cellFont).borders(5);
                // Shades rows with an odd zero-based index (the second, fourth and so on) in the
                // same colour as the header, giving alternate striping.
                if ((iElement % 2) != 0)
                {
                    foreach (Cell cell in table.row)
                    {
                        cell.bg_color = this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;
                    }
                }
            }, delegate {
            }, delegate {
            }, entries.Count, this.wrapper, bottom, cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), 1, false, true, 50.0, null);
        }

        /// <summary>
        /// Draws a pension table with only as many rows as fit above y = 28.0, and adds the number
        /// drawn to `drawnCount`. It returns the total table height, including the header and the
        /// thin closing row. `provisions` must hold `Vorsorge` objects, because the pension fields
        /// are read through that type.
        /// </summary>
        private double DrawPensionTable(double x, double y, List<IVSAVorsorge> provisions, ref int drawnCount, eVermoegensart assetType)
        {
            TableNeu_NEU table;
            // Only pension tables are built here; any other asset type throws before anything is
            // drawn.
            if (assetType != eVermoegensart.Rente)
            {
                throw new Exception("no valid value fpr assetType!!");
            }
            // The ten column widths add up to 2.3 + 2.5 + 1.8 + 1.4 + 1.5 + 1.5 + 1.8 + 1.9 + 1.9
            // + 0.5 = 17.1.
            table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), new List<double> { 2.3, 2.5, 1.8, 1.4, 1.5, 1.5, 1.8, 1.9, 1.9, 0.5 }, new XPoint(x, y), this.wrapper.GetGFXLast(), 17.1, "Rentenvermögen", false) { _draw_border = false };
            table.add_row();
            table.get_cell(1).text = "Rente";
            table.get_cell(2).text = "Beschreibung";
            table.get_cell(3).text = "Anwartschaft Monatlich";
            table.get_cell(4).text = "Diskont- zins";
            table.get_cell(5).text = "Zuordnung";
            table.get_cell(6).text = "Aufschub in Jahren";
            table.get_cell(7).text = "Bezugsdauer in Jahren";
            table.get_cell(8).text = "Barwert zum Rentenbeginn";
            table.get_cell(9).text = "Barwert per heute";
            table.get_cell(10).text = "B";
            IEnumerable<Cell> source = table.row.BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor).Font(this.headerFont).HAlign(HAlignment.Center);
            int i = 0;
            foreach (IVSAVorsorge current in provisions)
            {
                i++;
                table.add_row();
                IEnumerable<Cell> enumerable2 = table.row.Font(this.cellFont);
                // `i` is incremented before this check, so the second, fourth and later data rows
                // are shaded. This matches the striping of the entry tables.
                if ((i % 2) == 0)
                {
                    table.row.BgColor(this.settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor);
                }
                if (assetType == eVermoegensart.Rente)
                {
                    // The cast works because `DrawAssetTable` only adds `Vorsorge` instances for
                    // pensions. Payout amount, discount rate, deferral, payout duration and
                    // present values come from that type and its `Ergebnisse`.
                    Vorsorge vorsorge = current as Vorsorge;
                    table.get_cell(1).XOffset(0.1).text = VorsorgeartConverter.Convert(current.Vorsorgeart);
                    table.get_cell(2).XOffset(0.1).text = current.Beschreibung;
                    table.get_cell(3).XOffset(-0.1).text = vorsorge.ZahlungsstromAuszahlungsphase.Betrag.toEuroString(eStringFormatZero.Leer, false);
                    table.get_cell(4).XOffset(-0.1).text = vorsorge.Diskontsatz.toProzentString100(true);
                    table.get_cell(5).XOffset(0.1).text = ZuordnungsConverter.Convert(current.Zuordnung);
                    table.get_cell(6).XOffset(-0.1).text = vorsorge.Ergebnisse.Aufschub_in_Jahren.ToString();
                    table.get_cell(7).XOffset(-0.1).text = vorsorge.Ergebnisse.Bezugsdauer_in_Jahren.ToString();
                    table.get_cell(8).XOffset(-0.1).text = vorsorge.Ergebnisse.Barwert_Bei_Rentenbeginn.toEuroString(eStringFormatZero.Leer, false);
                    table.get_cell(9).XOffset(-0.1).text = vorsorge.Ergebnisse.Barwert.toEuroString(eStringFormatZero.Leer, false);
                    table.get_cell(10).text = string.Empty;
                }
                // The row is added first and measured afterwards. If the whole table would then
                // reach below 28.0, the row is removed and the loop stops. `drawnCount` is not
                // increased for that row, so the caller starts the next page with it.
                if ((y + table.GetHeight(-1)) > 28.0)
                {
                    table.remove_row();
                    break;
                }
                // Counts only rows that stay in the table. The caller resets it to zero before
                // each continuation page.
                drawnCount++;
            }
            IEnumerable<Cell> borderedCells = table.all.borders(5);
            // After every cell gets its borders, the header row keeps only a bottom border. The
            // 0.2-high row added next keeps only a top border, which closes the table with a
            // single line.
            foreach (Cell cell in table.get_row(1))
            {
                cell.b_bottom = true;
                cell.b_left = false;
                cell.b_right = false;
                cell.b_top = false;
            }
            table.add_row();
            table.row_height = 0.2;
            foreach (Cell cell in table.row)
            {
                cell.b_bottom = false;
                cell.b_left = false;
                cell.b_right = false;
                cell.b_top = true;
            }
            if (assetType == eVermoegensart.Rente)
            {
                // Money and rate columns are right-aligned; the two year counts are centred.
                table.get_column(3).HAlign(HAlignment.Right);
                table.get_column(4).HAlign(HAlignment.Right);
                table.get_column(6).HAlign(HAlignment.Center);
                table.get_column(7).HAlign(HAlignment.Center);
                table.get_column(8).HAlign(HAlignment.Right);
                table.get_column(9).HAlign(HAlignment.Right);
            }
            else
            {
                table.get_column(4).HAlign(HAlignment.Right);
                table.get_column(5).HAlign(HAlignment.Center);
                table.get_column(6).HAlign(HAlignment.Center);
                table.get_column(7).HAlign(HAlignment.Center);
                table.get_column(8).HAlign(HAlignment.Center);
            }
            table.all.VAlign(VAlignment.Center);
            // Text is set to black first and switched to white only for the blue theme, so the
            // last assignment wins.
            table.all.FgColor(XColors.Black);
            table._draw_border = false;
            if (this.settings.Optionen.UseBlueTheme)
            {
                table.all.FgColor(XColors.White);
            }
            table.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen), true);
            // The caller adds this height to the y at which the table started to get its bottom.
            return table.GetHeight(-1);
        }

        private void DrawPurchasingPowerChart(double x, double y, double width, double height)
        {
            // Builds one line point and one x label per purchasing power value, so labels stay
            // aligned with points by index.
            ChartData data = new ChartData();
            Line line = new Line(XColor.FromArgb(0xff, 0, 0), "", false);
            using (List<Kaufkraft>.Enumerator enumerator = this.vsaResult.Kaufkraft.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Kaufkraft datenPunkt = enumerator.Current;
                    line.Add(datenPunkt.Value, false);
                    // Only January of even years is labelled. For example, January 2010 gives "Jan
                    // 2010", while January 2011 and February 2010 get empty labels. The "00"
                    // format keeps all digits of a four-digit year.
                    if (datenPunkt.Jahr.Month == 1)
                    {
                        if ((datenPunkt.Jahr.Year % 2) == 0)
                        {
                            data.AddXLabel("Jan " + datenPunkt.Jahr.Year.ToString("00"));
                        }
                        else
                        {
                            data.AddXLabel("");
                        }
                    }
                    else
                    {
                        data.AddXLabel("");
                    }
                }
            }
            data.AddLine(line);
            data.use_big_label_font = false;
            data.use_center_label_workaround = true;
            data.force_drawing_every_label = false;
            // The chart position is fixed on the page and does not use `x`, `y` or `width`. With
            // the height of 0.0 passed from `Render`, it spans 5.0 to 18.0 across and 15.5 to
            // 19.99 down.
            XRect position = new XRect(new XPoint(5.0, height + 15.5), new XPoint(18.0, height + 19.99));
            data.reverse_label_order = true;
            BarChart_ALT chart = new BarChart_ALT(this.settings, this.wrapper.GetGFXLast(), position, data, "Kaufkraft des € in %", false, 75.0);
            // Two coin images are placed at fixed offsets relative to the chart. Any exception
            // while creating or adding either one is replaced by an exception naming the coin
            // resource.
            try
            {
                FpImage image = new FpImage(Resources.euromuenze, "euromuenze");
                chart.add_image(image, -1.0, 5.5);
                FpImage image2 = new FpImage(Resources.euromuenze_offen, "euromuenze_offen");
                chart.add_image(image2, 11.0, 1.7);
            }
            catch
            {
                throw new Exception("Finanzplaner.Ressourcen.Properties.Resources.euromuenze nicht gefunden");
            }
            // Switched on only after the chart has been built and the images added, just before
            // drawing.
            data.force_drawing_every_label = true;
            chart.Draw();
        }

        private void DrawDebtChart(double x, double y, double width, double height)
        {
            ChartData data = new ChartData();
            Line line = new Line(XColors.Red, "Staatsverschuldung", false);
            List<DatenPunkt> source = new List<DatenPunkt>();
            int num = -1;
            // Produces one x label per deficit entry and collects the values as points for the
            // line.
            for (int i = 0; i < this.vsaResult.Defizite.Count; i++)
            {
                num++;
                string str = this.vsaResult.Defizite[i].Jahr;
                // `Jahr` is a string and is parsed here, so a non-numeric year throws a
                // `FormatException`. Years divisible by 5 are labelled: "2015" is shown, "2016"
                // gets an empty label.
                if ((int.Parse(str) % 5) == 0)
                {
                    data.AddXLabel(str);
                }
                else
                {
                    data.AddXLabel("");
                }
                source.Add(new DatenPunkt(this.vsaResult.Defizite[i].Value, str));
            }
            XColor color = new XColor {
                R = 0xfb,
                G = 0x9b,
                B = 0x9b
            };
            foreach (DatenPunkt datenPunkt in source)
            {
                line.Add(datenPunkt.Wert, false);
                data.AddXLabel("");
            }
            // The fill area runs from the first point index (0) to the last (Count − 1), shading
            // under the whole line in the light colour above.
            List<int> values = new List<int> {
                0,
                source.Count - 1
            };
            // The plot rectangle is inset from the given box. With width 14.1 and height 9.0 from
            // `Render`, it spans from x + 3.0 to x + 16.5 across and from y + 1.2 to y + 7.8 down.
            XRect position = new XRect(new XPoint(x + 3.0, y + 1.2), new XPoint((x + width) + 2.4, (y + height) - 1.2));
            data.AddLine(line);
            BarChart_ALT chart = new BarChart_ALT(this.settings, this.wrapper.GetGFXLast(), position, data, "Entwicklung der Staatsverschuldung gesamt in Mrd. €", false, 0.0);
            chart.SetFillArea(values, color);
            chart.Draw();
            // Source line at x = 11.5, 0.2 above the bottom of the chart box. It is white on the
            // blue theme and black otherwise.
            this.wrapper.GetGFXLast().DrawTextWrapper("Quelle: Deutsche Bundesbank, Statistisches Bundesamt", PdfConstants.small_bold_font, this.wrapper.getDrawingWrapper().UseBlueTheme ? new XSolidBrush(XColors.White) : new XSolidBrush(XColors.Black), XParagraphAlignment.Left, XStringFormats.TopLeft, 11.5, (y + height) - 0.2, 10.0, 1.0, 1.0);
        }

        private void DrawExpenditureChart(double x, double y, double width, double height)
        {
            PieChart chart = new PieChart(this.wrapper.GetGFXLast(), this.settings);
            chart.Titles.Add(new TextBlock { Text = this.vsaResult.AusgabenStruktur.Titel1 });
            TextBlock item = new TextBlock { Text = this.vsaResult.AusgabenStruktur.Titel2,
                Font = new XFont("Arial", 10.0, XFontStyleEx.Bold, fontOptions)
            };
            chart.Titles.Add(item);
            chart.Footer.Text = "Quelle: Bundesministerium der Finanzen";
            chart.DataPoints.AddRange(this.GetExpenditureDataPoints());
            // 8.55 is half of the 17.1 table width, so the pie is centred on the table area. For
            // example, width 12.0 puts its left edge at x + 2.55.
            chart.Draw((x + 8.55) - (width / 2.0), y, width, height);
        }

        private void DrawLifeInsuranceChart(double x, double y, double width, double height)
        {
            PieChart chart = new PieChart(this.wrapper.GetGFXLast(), this.settings);
            chart.Titles.Add(new TextBlock { Text = this.vsaResult.AufteilungLV.Titel1 });
            TextBlock item = new TextBlock { Text = this.vsaResult.AufteilungLV.Titel2,
                Font = new XFont("Arial", 10.0, XFontStyleEx.Bold, fontOptions)
            };
            chart.Titles.Add(item);
            chart.Footer.Text = "Quelle: GDV, BaFin";
            foreach (PieChartDatenElement element in this.vsaResult.AufteilungLV.Elemente)
            {
                // Each slice takes the value, label and colour of its result element. Only the R,
                // G and B parts of the colour are copied into the new colour.
                DataPoint point = new DataPoint(element.Wert, element.Beschriftung) {
                    Color = XColor.FromArgb(element.Farbe.R, element.Farbe.G, element.Farbe.B)
                };
                chart.DataPoints.Add(point);
            }
            // Centred the same way as the expenditure chart: the left edge is `x + 8.55 − width /
            // 2`.
            chart.Draw((x + 8.55) - (width / 2.0), y, width, height);
        }

        private void DrawAssetMatrix(double left, double top)
        {
            XColor color = XColor.FromArgb(180, 180, 180);
            PdfCentimeterDrawer_NEU drawer = new PdfCentimeterDrawer_NEU(this.wrapper.GetGFXLast());
            // Half the usable page width. The 9.7-wide title box is centred at `left + num`.
            double num = ((PdfConstants.page_width - left) - 1.8) / 2.0;
            double width = 9.7;
            double x = (left + num) - (width / 2.0);
            double y = top;
            double height = 2.0;
            XRect position = new XRect(x, y, width, height);
            drawer.TextColor = XColors.White;
            drawer.FillColor = XColor.FromArgb(80, 80, 80);
            drawer.FillColor2 = XColor.FromArgb(180, 180, 180);
            drawer.TextFont = PdfConstants.Arial14_BU;
            drawer.DrawYposMatrixTextblock(position, string.Empty, XStringFormats.Center, color, !this.settings.Optionen.UseBlueTheme);
            drawer.DrawText("BRALAREX Vermögensmatrix", x, y + 0.9, width, XStringFormats.Center);
            drawer.TextFont = this.font10;
            drawer.DrawText("Übergeordnete Vermögensklassen nach der", x, y + 0.4, width, XStringFormats.Center);
            width = 7.3;
            // The two second-row boxes (7.3 wide) are centred on the right and left edges of the
            // title box. They sit 1.5 below it, leaving room for the connector lines and risk
            // labels.
            x = position.Right - (width / 2.0);
            y = position.Bottom + 1.5;
            height = 2.4;
            XRect rect2 = new XRect(x, y, width, height);
            string text = "Geldwerte (Nominale Zahlungsversprechen = Kredit)\r\nBsp.: Staatsanleihen, Pfandbriefe, Lebensversicherungen" + Environment.NewLine + "(Renten und Pensionen)" + Environment.NewLine + "+ stabile und kalkulierbare Zahlungen" + Environment.NewLine + "- Inflation (Kaufkraftminderung)" + Environment.NewLine + "- Bonitätsrisiko (Staatsverschuldung)" + Environment.NewLine + "- Zinsänderungsrisiko";
            drawer.TextColor = XColors.White;
            // Fill colours and the 7-point font set here stay on the drawer. The later boxes reuse
            // whatever was set last unless they change it.
            drawer.FillColor = XColor.FromArgb(0xa4, 5, 5);
            drawer.FillColor2 = XColor.FromArgb(210, 5, 5);
            drawer.TextFont = PdfConstants.Arial7;
            drawer.DrawYposMatrixTextblock(rect2, text, color, !this.settings.Optionen.UseBlueTheme);
            x = position.Left - (width / 2.0);
            XRect rect3 = new XRect(x, y, width, height);
            string str2 = "Sachwerte (Reale Vermögenswerte)" + Environment.NewLine + "Bsp.: Aktien, Immobilien, Rohstoffe" + Environment.NewLine + "+ Partizipation an wirtschaftlichen Erträgen und Wertsteigerungen" + Environment.NewLine + "+ Nicht beliebig vermehrbar" + Environment.NewLine + "- Preisrisiken (Schwankungen)" + Environment.NewLine + "- Verlauf nicht kalkulierbar";
            // From here on the fill colours stay unchanged, so the three third-row boxes are
            // filled like this left second-row box.
            drawer.FillColor = XColor.FromArgb(5, 0x3a, 5);
            drawer.FillColor2 = XColor.FromArgb(5, 0x75, 5);
            drawer.DrawYposMatrixTextblock(rect3, str2, color, !this.settings.Optionen.UseBlueTheme);
            // The third row starts at the left edge of the left second-row box, 1.5 below it. It
            // holds three boxes 3.3 wide with 0.4 gaps, 10.7 wide in total.
            x = rect3.Left;
            y = rect3.Bottom + 1.5;
            width = 3.3;
            height = 3.7;
            XRect rect4 = new XRect(x, y, width, height);
            string str3 = "Produktivkapital" + Environment.NewLine + Environment.NewLine + "Ertragsgenerierung durch" + Environment.NewLine + "Teilnahme am" + Environment.NewLine + "Wirtschaftsverkehr" + Environment.NewLine + "Partizipation: Dividende," + Environment.NewLine + "Miete, Pacht, Veräußerung" + Environment.NewLine + "- Aktien" + Environment.NewLine + "- Vermietete Immobilie" + Environment.NewLine + "- Schiffe, Flugzeuge" + Environment.NewLine + "- Private Equity";
            drawer.DrawYposMatrixTextblock(rect4, str3, color, !this.settings.Optionen.UseBlueTheme);
            // Each box starts 0.4 right of the previous one, on the same `y`.
            XRect rect5 = new XRect(rect4.Right + 0.4, y, width, height);
            string str4 = "Rohstoffe" + Environment.NewLine + Environment.NewLine + "Grundstoffe zur" + Environment.NewLine + "Herstellung von Waren" + Environment.NewLine + "und Gütern" + Environment.NewLine + "Partizipation:" + Environment.NewLine + "Veräußerungserlös" + Environment.NewLine + "- Agrarrohstoffe" + Environment.NewLine + "- Fossile Energieträger" + Environment.NewLine + "- Industriemetalle";
            drawer.DrawYposMatrixTextblock(rect5, str4, color, !this.settings.Optionen.UseBlueTheme);
            XRect rect6 = new XRect(rect5.Right + 0.4, y, width, height);
            string str5 = "Intrinsische Werte" + Environment.NewLine + Environment.NewLine + "Stellen einen Wert \"aus" + Environment.NewLine + "sich heraus\" dar" + Environment.NewLine + "Partizipation:" + Environment.NewLine + "Veräußerungserlös" + Environment.NewLine + "- Edelmetalle" + Environment.NewLine + "- Kunst";
            drawer.DrawYposMatrixTextblock(rect6, str5, color, !this.settings.Optionen.UseBlueTheme);
            drawer.PenThickness = 0.0706;
            drawer.PenColor = this.settings.Optionen.UseBlueTheme ? XColor.FromArgb(0xff, 200, 200, 200) : XColors.Black;
            // Each vertical stub is 0.8 below a box bottom or 0.7 above a box top. Across the 1.5
            // gap, 0.8 + 0.7 meet exactly, so the stubs join the horizontal bars drawn at `Top −
            // 0.7`.
            drawer.DrawLine(position.Center.X, position.Bottom, position.Center.X, position.Bottom + 0.8);
            drawer.DrawLine(rect2.Center.X, rect2.Top, rect2.Center.X, rect2.Top - 0.7);
            drawer.DrawLine(rect3.Center.X, rect3.Top, rect3.Center.X, rect3.Top - 0.7);
            // Horizontal bar joining the two second-row stubs. Only the left second-row box
            // branches further down.
            drawer.DrawLine(rect3.Center.X, rect3.Top - 0.7, rect2.Center.X, rect2.Top - 0.7);
            drawer.DrawLine(rect3.Center.X, rect3.Bottom, rect3.Center.X, rect3.Bottom + 0.8);
            drawer.DrawLine(rect4.Center.X, rect4.Top, rect4.Center.X, rect4.Top - 0.7);
            drawer.DrawLine(rect5.Center.X, rect5.Top, rect5.Center.X, rect5.Top - 0.7);
            drawer.DrawLine(rect6.Center.X, rect6.Top, rect6.Center.X, rect6.Top - 0.7);
            drawer.DrawLine(rect4.Center.X, rect4.Top - 0.7, rect6.Center.X, rect6.Top - 0.7);
            drawer.TextColor = this.settings.Optionen.UseBlueTheme ? XColors.White : XColors.Black;
            drawer.TextFont = PdfConstants.Arial7;
            // Risk class labels sit at 1.2 below the title box, inside the gap between the first
            // and second rows.
            drawer.DrawText("Risikoklasse 4-5", left + 1.0, position.Bottom + 1.2);
            drawer.DrawText("RK 3 = Mix", left + 7.0, position.Bottom + 1.2);
            drawer.DrawText("Risikoklasse 1-2", left + 14.0, position.Bottom + 1.2);
            drawer.DrawText("Copyright © www.vermoegensmatrix.example", left + 13.0, rect6.Bottom);
        }

        private void DrawAssetAllocation(double x, double y, double width, double height, VSAErgebnisVermoegensaufteilung allocation, string title = "")
        {
            PdfCentimeterDrawer_NEU drawer = new PdfCentimeterDrawer_NEU(this.wrapper.GetGFXLast());
            XStringFormat format = new XStringFormat {
                Alignment = XStringAlignment.Center,
                LineAlignment = XLineAlignment.Center
            };
            PieChart chart = new PieChart(this.wrapper.GetGFXLast(), this.settings) {
                ShowLabelLines = false,
                ShowPieBorder = false,
                CenterOffset = 0.12
            };
            // The slice values are the euro amounts of the four asset classes. Each label adds
            // that class's percentage share in parentheses.
            DataPoint[] collection = new DataPoint[] { new DataPoint(allocation.Anteil_Nominalkapital, string.Format("Nominalwerte ({0})", allocation.Anteil_Nominalkapital_Prozent.toProzentString(true))), new DataPoint(allocation.Anteil_Produktivkapital, string.Format("Produktivkapital ({0})", allocation.Anteil_Produktivkapital_Prozent.toProzentString(true))), new DataPoint(allocation.Anteil_Rohstoffe, string.Format("Rohstoffe ({0})", allocation.Anteil_Rohstoffe_Prozent.toProzentString(true))), new DataPoint(allocation.Anteil_intrinsische_Werte, string.Format("Intrinsische Werte ({0})", allocation.Anteil_intrinsische_Werte_Prozent.toProzentString(true))) };
            collection[0].Color = this.nominalColor;
            collection[1].Color = this.productiveColor;
            collection[2].Color = this.commodityColor;
            collection[3].Color = this.intrinsicColor;
            chart.DataPoints.AddRange(collection);
            chart.Draw(x, y, width, height);
            // The legend box starts 0.75 below the top of the pie area. Its left edge `x + 10.4`
            // lies 0.9 right of the 9.5-wide pie, and its right edge `x + 17.1` lines up with the
            // table width.
            y += 0.75;
            if (this.settings.Optionen.UseBlueTheme)
            {
                drawer.PenColor = XColors.White;
            }
            else
            {
                drawer.PenColor = XColors.Black;
            }
            drawer.PenThickness = 0.02;
            // Outer legend frame 6.7 × 3.5. The 0.5-high shaded band drawn next forms its title
            // strip; on the blue theme the shading is semi-transparent.
            drawer.DrawBorderedRectangle(new XRect(x + 10.4, y, 6.7, 3.5));
            if (this.settings.Optionen.UseBlueTheme)
            {
                drawer.FillColor = XColor.FromArgb(50, 230, 230, 230);
                drawer.FillColor2 = drawer.FillColor;
                drawer.DrawBorderedFilledRectangle(x + 10.4, y, 6.7, 0.5);
            }
            else
            {
                drawer.FillColor = XColor.FromArgb(230, 230, 230);
                drawer.FillColor2 = drawer.FillColor;
                drawer.DrawBorderedFilledRectangle(x + 10.4, y, 6.7, 0.5);
            }
            drawer.TextFont = PdfConstants.Arial6_b;
            if (this.settings.Optionen.UseBlueTheme)
            {
                drawer.TextColor = XColors.White;
            }
            else
            {
                drawer.TextColor = XColors.Black;
            }
            // Uses the caller's title when given; otherwise, as with the default empty argument,
            // the fixed heading for the whole assets.
            if (!string.IsNullOrEmpty(title))
            {
                drawer.DrawText(title, (x + 10.4) + 3.35, y + 0.25, format);
            }
            else
            {
                drawer.DrawText("Aktuelle Zusammensetzung des Gesamtvermögens", (x + 10.4) + 3.35, y + 0.25, format);
            }
            // The format object is reused: after centring the title, it switches to top-left for
            // the class names. Later it switches to right alignment for the percentage column
            // ending at x + 14.3 and the euro column ending at x + 16.8.
            format.LineAlignment = XLineAlignment.Near;
            format.Alignment = XStringAlignment.Near;
            drawer.TextFont = PdfConstants.Arial7;
            drawer.DrawText("Nominalwerte", x + 10.8, y + 0.8, format);
            drawer.DrawText("Produktivkapital", x + 10.8, y + 1.2, format);
            drawer.DrawText("Rohstoffe", x + 10.8, y + 1.6, format);
            drawer.DrawText("Intrinsische Werte", x + 10.8, y + 2.0, format);
            format.Alignment = XStringAlignment.Far;
            drawer.DrawText(allocation.Anteil_Nominalkapital_Prozent.toProzentString(true), x + 14.3, y + 0.8, format);
            drawer.DrawText(allocation.Anteil_Produktivkapital_Prozent.toProzentString(true), x + 14.3, y + 1.2, format);
            drawer.DrawText(allocation.Anteil_Rohstoffe_Prozent.toProzentString(true), x + 14.3, y + 1.6, format);
            drawer.DrawText(allocation.Anteil_intrinsische_Werte_Prozent.toProzentString(true), x + 14.3, y + 2.0, format);
            // The percentage total is printed as a fixed "100,00%" and is not summed from the four
            // shares. The euro total comes from `Gesamtvermoegen`.
            drawer.DrawText("100,00%", x + 14.3, y + 3.0, format);
            drawer.DrawText(allocation.Anteil_Nominalkapital.toEuroString(eStringFormatZero.Leer, false), x + 16.8, y + 0.8, format);
            drawer.DrawText(allocation.Anteil_Produktivkapital.toEuroString(eStringFormatZero.Leer, false), x + 16.8, y + 1.2, format);
            drawer.DrawText(allocation.Anteil_Rohstoffe.toEuroString(eStringFormatZero.Leer, false), x + 16.8, y + 1.6, format);
            drawer.DrawText(allocation.Anteil_intrinsische_Werte.toEuroString(eStringFormatZero.Leer, false), x + 16.8, y + 2.0, format);
            drawer.DrawText(allocation.Gesamtvermoegen.toEuroString(eStringFormatZero.Leer, false), x + 16.8, y + 3.0, format);
            drawer.PenThickness = 0.0353;
            drawer.PenColor = this.nominalColor;
            drawer.FillColor = drawer.PenColor;
            drawer.FillColor2 = drawer.PenColor;
            // Legend squares sit at x + 10.5, 0.05 below each text row (0.85, 1.25, 1.65, 2.05),
            // in the same colours as the pie slices.
            drawer.DrawBorderedFilledRectangle(x + 10.5, y + 0.85, this.legendBoxSize, this.legendBoxSize);
            drawer.PenColor = this.productiveColor;
            drawer.FillColor = drawer.PenColor;
            drawer.FillColor2 = drawer.PenColor;
            drawer.DrawBorderedFilledRectangle(x + 10.5, y + 1.25, this.legendBoxSize, this.legendBoxSize);
            drawer.PenColor = this.commodityColor;
            drawer.FillColor = drawer.PenColor;
            drawer.FillColor2 = drawer.PenColor;
            drawer.DrawBorderedFilledRectangle(x + 10.5, y + 1.65, this.legendBoxSize, this.legendBoxSize);
            drawer.PenColor = this.intrinsicColor;
            drawer.FillColor = drawer.PenColor;
            drawer.FillColor2 = drawer.PenColor;
            drawer.DrawBorderedFilledRectangle(x + 10.5, y + 2.05, this.legendBoxSize, this.legendBoxSize);
        }

        private void DrawNoteLines(double height, double top, double left)
        {
            PdfCentimeterDrawer_NEU drawer = new PdfCentimeterDrawer_NEU(this.wrapper.GetGFXLast());
            drawer.PenColor = this.settings.Optionen.UseBlueTheme ? XColors.White : XColors.Black;
            drawer.PenThickness = 0.02;
            double num = 0.8;
            // `Convert.ToInt32` rounds to the nearest integer, with halves going to the even one.
            // The loop then draws one more line than this count. For example, height 10.0 gives
            // 12.5, which rounds to 12, so 13 lines from top + 1.0 to top + 10.6.
            int num2 = Convert.ToInt32(height / num);
            double num3 = left + 17.1;
            // Lines are 0.8 apart and span the 17.1 table width from `left`.
            for (int i = 0; i <= num2; i++)
            {
                double y = (top + 1.0) + (i * num);
                drawer.DrawLine(left, y, num3, y);
            }
        }

        private DataPointCollection GetExpenditureDataPoints()
        {
            // Returns the cached collection, so the element list is only turned into data points
            // once per report object.
            if (this.expenseDataPoints != null)
            {
                return this.expenseDataPoints;
            }
            this.expenseDataPoints = new DataPointCollection();
            XColor gray = XColor.FromArgb(200, 200, 200);
            XColor red = XColor.FromArgb(0xa4, 5, 5);
            for (int i = 0; i < this.vsaResult.AusgabenStruktur.Elemente.Count; i++)
            {
                // Elements whose label contains "Bundesschuld" are drawn in the same red as the
                // nominal colour; all others are grey.
                if (this.vsaResult.AusgabenStruktur.Elemente[i].Beschriftung.Contains("Bundesschuld"))
                {
                    // Line breaks in labels are replaced by tabs before they are handed to the pie
                    // chart.
                    this.expenseDataPoints.Add(new DataPoint(this.vsaResult.AusgabenStruktur.Elemente[i].Wert, this.vsaResult.AusgabenStruktur.Elemente[i].Beschriftung.Replace("\n", "\t")) { Color = red });
                }
                else
                {
                    this.expenseDataPoints.Add(new DataPoint(this.vsaResult.AusgabenStruktur.Elemente[i].Wert, this.vsaResult.AusgabenStruktur.Elemente[i].Beschriftung.Replace("\n", "\t")) { Color = gray });
                }
            }
            return this.expenseDataPoints;
        }
    }
}
