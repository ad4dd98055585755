/*
 * Builds the employer-cost comparison table of the salary report, with one value column for each
 * salary-calculation result. The variants are either assembled from the current calculation or
 * passed in by the caller. Each cost item becomes one row, and items starting with "+" or "-" get
 * their sign-based flag and, for selected labels, a bracketed reference number appended. The same
 * method serves both for measuring and for drawing: it always lays out the full table at the
 * current vertical position and returns its height, but it only paints it and registers its
 * headline in the employer outline when asked to.
 */
using Finanzplaner;
using Finanzplaner.PDFGenerator;
using Finanzplaner.PdfSharp;

namespace Reports
{
    internal sealed partial class SalaryReportWriter
    {
        /// <summary>
        /// Returns the laid-out table height whether or not it is drawn, so a caller can pass draw
        /// = false first to measure and decide on page placement. A null list means "use the
        /// standard variants of this case"; a non-null list is used as is, in its order. last
        /// appends an employer burden summary row taken from salaryCalculator rather than from the
        /// listed variants.
        /// </summary>
        private double RenderComparisonTable(System.Collections.Generic.List<Finanzplaner.Rechner.GehaltsrechnerErgebnis> liste, bool addToToc, bool draw, bool last = false)
        {
            System.Collections.Generic.List<Finanzplaner.Rechner.GehaltsrechnerErgebnis> aktuelleVarianten;
            string headline;
            if (liste == null)
            {
                // The current payslip is always the first column, so a null list yields at least
                // one variant and never reaches the size check with zero.
                aktuelleVarianten = new System.Collections.Generic.List<Finanzplaner.Rechner.GehaltsrechnerErgebnis>
                {
                    this.calculationResult.aktuelle_Abrechnung
                };
                // The after-change result only gets its own column when it is not the same as the
                // current one by the type's != comparison; otherwise two identical columns would
                // be shown.
                if (this.calculationResult.nach_Aenderung != this.calculationResult.aktuelle_Abrechnung)
                {
                    aktuelleVarianten.Add(this.calculationResult.nach_Aenderung);
                }
                // Each new company pension and the time-value account add a column only when
                // configured, so with everything active the list reaches five entries.
                if (this.person.bAVAngaben.neuebAV1.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner)
                {
                    aktuelleVarianten.Add(this.calculationResult.nach_neuer_bAV);
                }
                if (this.person.bAVAngaben.neuebAV2.Durchfuehrungsweg != eDurchfuehrungsweg_bAV.keiner)
                {
                    aktuelleVarianten.Add(this.calculationResult.nach_neuer_bAV_2);
                }
                if (this.hasTimeAccount)
                {
                    aktuelleVarianten.Add(this.calculationResult.nach_Zeitwertkonto);
                }
                // The headline with MMMM yyyy renders the forecast date as month name and year,
                // such as "März 2025" under a German culture; only the list case adds
                // "Variantenberechnung".
                headline = $"{this.aktuellesJahr()} Arbeitgeberansicht per {this.caseFile.Prognosedatum:MMMM yyyy}";
            }
            else
            {
                aktuelleVarianten = liste;
                headline = $"{this.aktuellesJahr()} Variantenberechnung Arbeitgeberansicht per {this.caseFile.Prognosedatum:MMMM yyyy}";
            }
            int varianten = aktuelleVarianten.Count;
            System.Collections.Generic.List<double> sizes;
            // The first width is the label column, followed by one width per variant. For one to
            // three variants, the label keeps 7.5 and the 9 remaining units are split evenly: 9,
            // then 4.5 each, then 3 each. At four and five variants, the label column shrinks to
            // 5.3 to make room. Any other count, including an empty passed-in list, throws.
            switch (varianten)
            {
                case 1: sizes = new System.Collections.Generic.List<double> { (7.5), (9) }; break;
                case 2: sizes = new System.Collections.Generic.List<double> { (7.5), (4.5), (4.5) }; break;
                case 3: sizes = new System.Collections.Generic.List<double> { (7.5), (3), (3), (3) }; break;
                case 4: sizes = new System.Collections.Generic.List<double> { (5.3), (2.8), (2.8), (2.8), (2.8) }; break;
                case 5: sizes = new System.Collections.Generic.List<double> { (5.3), (2.4), (2.4), (2.4), (2.4), (2.4) }; break;
                default: throw new System.Exception("Kann nur 1 bis 4 Gehaltsrechnerergebnisse in eine Tabelle kloppen");
            }
            // The table is anchored at the left border distance and at currentY on the most recent
            // graphics context. This method itself does not advance currentY.
            Finanzplaner.PdfSharp.TableNeu_NEU armeTabelle = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), sizes, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, this.currentY), pdfWrapper.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, headline, false);
            // The outline entry records the current page number, so it is only added when the
            // table is really drawn on that page.
            if (draw && addToToc)
            {
                this.employerOutline.Add(armeTabelle.headline, this.pdfWrapper.CurrPageNumber);
            }
            // Row 1 stays empty above the header row. Row 2 holds the bold variant descriptions
            // with top and bottom borders.
            armeTabelle.add_row();
            armeTabelle.row_height = 0.02;
            armeTabelle.add_row();
            armeTabelle.row.Font(new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold)).Set_Border_TB();
            // Cells are 1-based and column 1 is the label column, so variant i goes into cell i +
            // 2. Only as many cells are filled as there are variants.
            armeTabelle.get_cell(2).text = aktuelleVarianten[0].Beschreibung;
            if (varianten > 1)
            {
                armeTabelle.get_cell(3).text = aktuelleVarianten[1].Beschreibung;
                if (varianten > 2)
                {
                    armeTabelle.get_cell(4).text = aktuelleVarianten[2].Beschreibung;
                    if (varianten > 3)
                    {
                        armeTabelle.get_cell(5).text = aktuelleVarianten[3].Beschreibung;
                        if (varianten > 4)
                        {
                            armeTabelle.get_cell(6).text = aktuelleVarianten[4].Beschreibung;
                        }
                    }
                }
            }

            // Every row carries five values. Positions beyond the variant count are filled with 0,
            // so the indexing into aktuelleVarianten never goes past the list. Column order
            // matches the header cells set above.
            System.Collections.Generic.List<ComparisonRow> daten = new System.Collections.Generic.List<ComparisonRow>
            {
                new ComparisonRow("Monatliches Bruttogehalt", aktuelleVarianten[0].GesamtBrutto, varianten > 1 ? aktuelleVarianten[1].GesamtBrutto : 0, varianten > 2 ? aktuelleVarianten[2].GesamtBrutto : 0, varianten > 3 ? aktuelleVarianten[3].GesamtBrutto : 0, varianten > 4 ? aktuelleVarianten[4].GesamtBrutto : 0, true),
                new ComparisonRow("- vertragliche Entgeltoptimierung", aktuelleVarianten[0].VertraglicheEntgeltoptimierung, varianten > 1 ? aktuelleVarianten[1].VertraglicheEntgeltoptimierung : 0, varianten > 2 ? aktuelleVarianten[2].VertraglicheEntgeltoptimierung : 0, varianten > 3 ? aktuelleVarianten[3].VertraglicheEntgeltoptimierung : 0, varianten > 4 ? aktuelleVarianten[4].VertraglicheEntgeltoptimierung : 0, indent: true),
                new ComparisonRow("- Lohnbausteine (on top)", aktuelleVarianten[0].LohnkonzeptOnTop, varianten > 1 ? aktuelleVarianten[1].LohnkonzeptOnTop : 0, varianten > 2 ? aktuelleVarianten[2].LohnkonzeptOnTop : 0, varianten > 3 ? aktuelleVarianten[3].LohnkonzeptOnTop : 0, varianten > 4 ? aktuelleVarianten[4].LohnkonzeptOnTop : 0, indent: true),
                new ComparisonRow("+ AG-Anteil bAV", aktuelleVarianten[0].bAVBeitragAG, varianten > 1 ? aktuelleVarianten[1].bAVBeitragAG : 0, varianten > 2 ? aktuelleVarianten[2].bAVBeitragAG : 0, varianten > 3 ? aktuelleVarianten[3].bAVBeitragAG : 0, varianten > 4 ? aktuelleVarianten[4].bAVBeitragAG : 0, indent: true),
                new ComparisonRow("+ Beitrag Zeitwertkonto", aktuelleVarianten[0].BeitragArbeitszeitwertkonto, varianten > 1 ? aktuelleVarianten[1].BeitragArbeitszeitwertkonto : 0, varianten > 2 ? aktuelleVarianten[2].BeitragArbeitszeitwertkonto : 0, varianten > 3 ? aktuelleVarianten[3].BeitragArbeitszeitwertkonto : 0, varianten > 4 ? aktuelleVarianten[4].BeitragArbeitszeitwertkonto : 0, indent: true),
                new ComparisonRow("+ Pauschalsteuer", aktuelleVarianten[0].ErgebnisseAG.Pauschalsteuer, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.Pauschalsteuer : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.Pauschalsteuer : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.Pauschalsteuer : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.Pauschalsteuer : 0, indent: true),
                new ComparisonRow("+ Versorgungswerk", aktuelleVarianten[0].KammerBeitrag, varianten > 1 ? aktuelleVarianten[1].KammerBeitrag : 0, varianten > 2 ? aktuelleVarianten[2].KammerBeitrag : 0, varianten > 3 ? aktuelleVarianten[3].KammerBeitrag : 0, varianten > 4 ? aktuelleVarianten[4].KammerBeitrag : 0, indent: true),
                new ComparisonRow("+ Rentenversicherung", aktuelleVarianten[0].ErgebnisseAG.RV_Beitrag, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.RV_Beitrag : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.RV_Beitrag : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.RV_Beitrag : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.RV_Beitrag : 0, indent: true),
                new ComparisonRow("+ Krankenversicherung", aktuelleVarianten[0].ErgebnisseAG.KV_Beitrag, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.KV_Beitrag : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.KV_Beitrag : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.KV_Beitrag : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.KV_Beitrag : 0, indent: true),
                new ComparisonRow("+ Pflegeversicherung", aktuelleVarianten[0].ErgebnisseAG.PV_Beitrag, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.PV_Beitrag : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.PV_Beitrag : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.PV_Beitrag : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.PV_Beitrag : 0, indent: true),
                new ComparisonRow("+ Arbeitslosenversicherung", aktuelleVarianten[0].ErgebnisseAG.AV_Beitrag, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.AV_Beitrag : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.AV_Beitrag : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.AV_Beitrag : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.AV_Beitrag : 0, indent: true),
                new ComparisonRow($"+ Umlage U1 ({this.person.Krankenversicherung.UmlageSatz1.toProzentString()})", aktuelleVarianten[0].ErgebnisseAG.UmlageU1, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.UmlageU1 : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.UmlageU1 : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.UmlageU1 : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.UmlageU1 : 0, indent: true),
                new ComparisonRow($"+ Umlage U2 ({this.person.Krankenversicherung.UmlageSatz2.toProzentString()})", aktuelleVarianten[0].ErgebnisseAG.UmlageU2, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.UmlageU2 : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.UmlageU2 : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.UmlageU2 : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.UmlageU2 : 0, indent: true),
                new ComparisonRow($"+ Insolvenzgeld-Umlage U3 ({Finanzplaner.Rechengroessen.UmlageSatzU3(this.caseFile.Prognosedatum.Year).toProzentString()})", aktuelleVarianten[0].ErgebnisseAG.UmlageU3, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.UmlageU3 : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.UmlageU3 : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.UmlageU3 : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.UmlageU3 : 0, indent: true),
                new ComparisonRow("- Förderung § 100 EStG", aktuelleVarianten[0].ZuschussAGP100EStG, varianten > 1 ? aktuelleVarianten[1].ZuschussAGP100EStG : 0, varianten > 2 ? aktuelleVarianten[2].ZuschussAGP100EStG : 0, varianten > 3 ? aktuelleVarianten[3].ZuschussAGP100EStG : 0, varianten > 4 ? aktuelleVarianten[4].ZuschussAGP100EStG : 0, indent: true),
                new ComparisonRow($"+ Berufsgenossenschaftsbeitrag ({this.person.Gehaltsangaben.Berufsgenossenschaftsbeitrag.toProzentString()})", aktuelleVarianten[0].ErgebnisseAG.Berufsgenossenschaftsbeitrag, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.Berufsgenossenschaftsbeitrag : 0, indent: true),
                new ComparisonRow("+ SOKA Bau", aktuelleVarianten[0].ErgebnisseAG.SOKA_BAU, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.SOKA_BAU : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.SOKA_BAU : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.SOKA_BAU : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.SOKA_BAU : 0, indent: true),
                new ComparisonRow("+ PKV Zuschuss AG", aktuelleVarianten[0].ErgebnisseAG.PKVZuschussAG, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.PKVZuschussAG : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.PKVZuschussAG : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.PKVZuschussAG : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.PKVZuschussAG : 0, indent: true),
                new ComparisonRow("+ ZVK Beitrag AG", aktuelleVarianten[0].ErgebnisseAG.ZVKBeitragAG, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.ZVKBeitragAG : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.ZVKBeitragAG : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.ZVKBeitragAG : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.ZVKBeitragAG : 0, indent: true),
                new ComparisonRow("- geltwerter Vorteil", aktuelleVarianten[0].ErgebnisseAG.GeltwerterVorteilAG, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.GeltwerterVorteilAG : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.GeltwerterVorteilAG : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.GeltwerterVorteilAG : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.GeltwerterVorteilAG : 0, indent: true),
                new ComparisonRow("+ Lohnbausteine + Kosten", aktuelleVarianten[0].ErgebnisseAG.NettoZuschussAG, varianten > 1 ? aktuelleVarianten[1].ErgebnisseAG.NettoZuschussAG : 0, varianten > 2 ? aktuelleVarianten[2].ErgebnisseAG.NettoZuschussAG : 0, varianten > 3 ? aktuelleVarianten[3].ErgebnisseAG.NettoZuschussAG : 0, varianten > 4 ? aktuelleVarianten[4].ErgebnisseAG.NettoZuschussAG : 0, indent: true),
                new ComparisonRow("Gesamtkosten AG", aktuelleVarianten[0].GesamtkostenAG, varianten > 1 ? aktuelleVarianten[1].GesamtkostenAG : 0, varianten > 2 ? aktuelleVarianten[2].GesamtkostenAG : 0, varianten > 3 ? aktuelleVarianten[3].GesamtkostenAG : 0, varianten > 4 ? aktuelleVarianten[4].GesamtkostenAG : 0, bold: true)
            };
            // Labels starting with "+" or "-" are items that add to or reduce the total and get
            // nursumme set. The other rows are the gross salary and the total cost. The switch
            // statements match the full label text exactly, so a renamed label silently loses its
            // reference number. The U1, U2, U3 and Berufsgenossenschaft labels contain an
            // interpolated percentage and so never match a case.
            daten.ForEach(n =>
            {
                string nummer = "";
                if (n.text.StartsWith("+"))
                {
                    n.nursumme = true;
                    switch (n.text)
                    {
                        case "+ AG-Anteil bAV":
                            // Two numbers depend on the variant count. With three or more
                            // variants, "+ AG-Anteil bAV" gets "(9)" and "- Lohnbausteine (on
                            // top)" gets "(10)"; with one or two, they get "(8)" and "(9)".
                            nummer = varianten > 2 ? "(9)" : "(8)";
                            break;
                        case "+ Beitrag Zeitwertkonto":
                            nummer = "(8)";
                            break;
                    }
                }
                else if (n.text.StartsWith("-"))
                {
                    n.nursumme = true;
                    switch (n.text)
                    {
                        case "- Lohnbausteine (on top)":
                            nummer = varianten > 2 ? "(10)" : "(9)";
                            break;
                        case "- Förderung § 100 EStG":
                            nummer = "(14)";
                            break;
                        case "- geltwerter Vorteil":
                            nummer = "(7)";
                            break;
                        case "- vertragliche Entgeltoptimierung":
                            nummer = "(6)";
                            break;
                    }
                }
                else
                {
                    switch (n.text)
                    {
                        case "Gesamtkosten AG":
                            nummer = "(11)";
                            break;
                        case "Monatliches Bruttogehalt":
                            nummer = "(3)";
                            break;
                    }
                }
                // The number is appended without a space, so "Gesamtkosten AG" becomes
                // "Gesamtkosten AG(11)". Labels without a case get the empty string and stay
                // unchanged.
                n.text += nummer;
            });
            // Every value is passed as a euro string, including the 0 placeholders for unused
            // variant positions. Rows flagged bold use the bold font, and the others pass null.
            daten.ForEach((n) => armeTabelle.add_row_2cols(n.text, n.v0.toEuroString(), n.v1.toEuroString(), n.v2.toEuroString(), n.v3.toEuroString(), n.v4.toEuroString(), n.bold ? PdfConstants.bold_font : (PdfSharp.Drawing.XFont)null));
            if (last)
            {
                // Two more rows are added, and the summary texts go into the second, which is the
                // last row.
                armeTabelle.add_row();
                armeTabelle.add_row();
                // The first variant column (cell 2) stays empty. Burden values from neue_Bav_A, B
                // and C fill cells 3 to 5, and a zero amount is shown as a dash.
                armeTabelle.get_cell(1).text = "AG-Aufwand / -überschuss";
                if (varianten > 1)
                {
                    armeTabelle.get_cell(3).text = this.salaryCalculator.Ergebnisse.neue_Bav_A.AgBelastung.toEuroString(eStringFormatZero.ReplaceWithDash);
                    if (varianten > 2)
                    {
                        armeTabelle.get_cell(4).text = this.salaryCalculator.Ergebnisse.neue_Bav_B.AgBelastung.toEuroString(eStringFormatZero.ReplaceWithDash);
                        if (varianten > 3)
                        {
                            armeTabelle.get_cell(5).text = this.salaryCalculator.Ergebnisse.neue_Bav_C.AgBelastung.toEuroString(eStringFormatZero.ReplaceWithDash);
                            if (varianten > 4)
                            {
                                // The calculator results offer only these three burden values, so
                                // a summary row for a fifth variant column stops here with an
                                // exception.
                                throw new System.Exception("Eine neue_bav_d gibt es nicht");
                            }
                        }
                    }
                }
                armeTabelle.row.Font(PdfConstants.bold_font).Set_Border_TB();
            }
            // Centering all cells first and then left-aligning column 1 depends on this order,
            // because the later call overrides the earlier one for the label column.
            armeTabelle.all.HAlign(HAlignment.Center);
            armeTabelle.get_column(1).HAlign(HAlignment.Left);
            // Striping alternates white with the theme's odd-row color. RedIfNeg then marks
            // negative values across all cells.
            pdfWrapper.AlternateTableColors(armeTabelle, PdfSharp.Drawing.XColors.White, settings.Optionen.UseBlueTheme ? Finanzplaner.PDFGenerator.PdfConstants.oddRowColorBlueTheme : Finanzplaner.PDFGenerator.PdfConstants.oddRowColor);
            pdfWrapper.RedIfNeg(armeTabelle.all);
            // This must run after the striping so that the spacer row and the summary row end up
            // white.
            if (last)
            {
                // row_count is 1-based like the cells, so these two calls address the spacer row
                // and the summary row added under last.
                armeTabelle.get_row(armeTabelle.row_count - 1).borders().BgColor(PdfSharp.Drawing.XColors.White);
                armeTabelle.get_row(armeTabelle.row_count).borders().BgColor(PdfSharp.Drawing.XColors.White);
            }
            // With draw false, the fully built table is discarded and only its height is returned.
            if (draw)
            {
                armeTabelle.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return armeTabelle.GetHeight();
        }
    }
}
