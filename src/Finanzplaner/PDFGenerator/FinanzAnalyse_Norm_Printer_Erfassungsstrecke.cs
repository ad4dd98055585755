/*
 * Builds a multi-page PDF financial analysis to the DIN 77230 standard from one case. The
 * constructor runs every calculation once: it updates the case, computes the norm analysis, asset
 * balance, short analysis, retirement plan and income/expense lists, and converts the case into a
 * Fall3P_VI. Drucke then creates a fresh drawing wrapper, adds the first page and outline, and
 * calls PrintSvg and DrawContent with the section flags. Last, it adds header and footer with the
 * rounded scores. The table, chart and DrawSection helpers share currentY and drawingWrapper, so
 * they only work once Drucke has created the wrapper.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using Finanzplaner.RechnerOnline;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.PDFGenerator
{
    public sealed partial class FinanzAnalyse_Norm_Printer_Erfassungsstrecke
    {
        /// <summary>
        /// Single-character strings kept as named constants. SymbolTextTwo and SymbolTextThree hold
        /// the same character, and so do SymbolTextSix and SymbolTextEleven.
        /// </summary>
        private const string SymbolTextOne = "Ö";
        private const string SymbolTextTwo = "Ú";
        private const string SymbolTextThree = "Ú";
        private const string SymbolTextFour = "Õ";
        private const string SymbolTextFive = "Ý";
        private const string SymbolTextSix = "Ü";
        private const string SymbolTextSeven = "Û";
        private const string SymbolTextEight = "ß";
        private const string SymbolTextNine = "Ø";
        private const string SymbolTextTen = "Ù";
        private const string SymbolTextEleven = "Ü";

        /// <summary>
        /// Settings passed to the constructor, read later for the customer number, the wrapper
        /// options and the bar charts.
        /// </summary>
        private Einstellungen settings;
        /// <summary>
        /// Replaced on every call of Drucke, so it always points at the document currently being
        /// built.
        /// </summary>
        private cPDFWrapper_NEU_Derived drawingWrapper;
        /// <summary>
        /// The case from the Daten passed to the constructor; the calculators and Case3P are all
        /// derived from this one instance.
        /// </summary>
        private Fall currentCase;
        private FinanzAnalyseNorm finanzAnalyseCalculator;
        private RuhestandsplanungLight retirementPlan;
        private RechnerOnline.Vermoegensbilanz assetBalanceCalculator;
        private RechnerOnline.VermoegensbilanzErgebnisse Results;
        private FinanzAnalyseNorm_ErgebnisseKurz shortAnalysisResults;
        private Fall3P_VI Case3P;
        /// <summary>
        /// Vertical position on the current page where the next section starts; it is reset to
        /// topMargin whenever a page is added.
        /// </summary>
        private double currentY;
        /// <summary>
        /// True only when the case has more than one person and the norm inputs ask for the
        /// partner; when false, the list helpers below drop some entries.
        /// </summary>
        private readonly bool hasPartner;
        /// <summary>
        /// Both lists come from the norm calculator's results once Erstelle_EinnahmenAusgaben has
        /// run in the constructor.
        /// </summary>
        private List<FinanzAnalyseNormEinAusgabe> IncomeItems, ExpenseItems;

        private DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck.ePrintMode printMode;
        XColor primaryColor;
        XColor highlightColor;
        XColor TableBorderColor;
        XColor baseColor;
        XColor accentColor;
        XColor gridGrayColor;
        XColor lightGrayColor;
        /// <summary>
        /// Each group of factors adds up to 1.0 (0.05 + 0.95 and 0.1 + 0.45 + 0.45), so the derived
        /// widths together span the full SatzSpiegelBreite.
        /// </summary>
        double firstBarFactor = 0.05, secondBarFactor = 0.95, firstTableFactor = 0.1, secondTableFactor = 0.45, thirdTableFactor = 0.45;
        readonly List<double> columnWidths, tableWidthFactors;
        const double DefaultSectionHeight = 5.0;
        /// <summary>
        /// Set once in the constructor to distance_border_top plus 0.5, and used for every fresh
        /// page.
        /// </summary>
        readonly double topMargin;
        /// <summary>
        /// Created in Drucke right after the first page; sections add their bookmarks below it.
        /// </summary>
        OutlineContainer outline;

        /// <summary>
        /// Opaque row backgrounds that BuildFinanzthemaTable picks by Themenbereich: green for
        /// Absicherung, teal for Vermögensplanung, blue for Vorsorge.
        /// </summary>
        XColor themeGreenColor = XColor.FromArgb(255, 0x6, 0xA6, 0x76),
                themeTealColor = XColor.FromArgb(255, 0x6, 0x8F, 0xA6),
                themeBlueColor = XColor.FromArgb(255, 0x6, 0x56, 0xA6);

        /// <summary>
        /// The steps run in a fixed order: the case is updated first, then the calculators read it,
        /// and only then are the derived lists and the 3P conversion taken from the results.
        /// </summary>
        public FinanzAnalyse_Norm_Printer_Erfassungsstrecke(Daten daten, Einstellungen einstellungen)
        {
            Case3P = new Fall3P_VI();

            // When UseBlackText is set, all seven colours below become black; otherwise each gets
            // its own RGB value.
            this.primaryColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(187, 31, 55);
            this.highlightColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(242, 219, 219);
            this.TableBorderColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(90, 90, 90);
            this.baseColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(64, 64, 64);
            this.accentColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(117, 117, 117);
            this.gridGrayColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(121, 121, 121);

            this.lightGrayColor = MIRINIAUglifySettings.UseBlackText ? XColors.Black : XColor.FromArgb(180, 180, 180);

            this.settings = einstellungen;
            this.currentCase = daten.Fall;
            // Runs before any calculator is built, so every result below sees the updated case.
            currentCase.UpdateNachImport();
            this.finanzAnalyseCalculator = new FinanzAnalyseNorm(this.currentCase, currentCase.FinanzanalyseNormEingaben);
            // Set before Berechnen, so the norm analysis is computed with the print time as the
            // forecast date.
            this.currentCase.Prognosedatum = System.DateTime.Now;
            this.finanzAnalyseCalculator.Berechnen(eBerechnungsmodus.Alle);
            this.assetBalanceCalculator = new RechnerOnline.Vermoegensbilanz();
            this.Results = assetBalanceCalculator.GetBilanz(this.currentCase);
            // Built after Berechnen has run in Alle mode; Drucke later reads the scores of this
            // short analysis for the footer.
            this.shortAnalysisResults = finanzAnalyseCalculator.ErstelleKurzanalyse();
            // The retirement pages (Nettoeinnahmen chart and the texts under the charts) read the
            // plan of the case as it stands after the update above.
            this.retirementPlan = new RuhestandsplanungLight(this.currentCase);
            // Only DrawNettoeinnahmenChart uses this stored plan; the other chart methods compute
            // a new plan on each call.
            this.retirementPlan.Berechnen();

            // Variablen für PDF generieren
            // Ereignisse
            finanzAnalyseCalculator.Erstelle_EinnahmenAusgaben();
            // Both fields keep the calculator's own result lists, taken right after
            // Erstelle_EinnahmenAusgaben has filled them.
            this.IncomeItems = finanzAnalyseCalculator.Ergebnisse.Einnahmen;
            this.ExpenseItems = finanzAnalyseCalculator.Ergebnisse.Ausgaben;

            // A case with two persons whose partner is not taken into account counts as having no
            // partner here.
            this.hasPartner = currentCase.AnzahlPersonen > 1 && currentCase.FinanzanalyseNormEingaben.PartnerBeruecksichtigen;

            topMargin = PdfConstants.distance_border_top + 0.5;

            // Creates the Fall3P_VI copy that the Geldanlagen, Altersvorsorgen and Immobilien
            // helpers filter.
            Case3P.ConvertFromKern(currentCase, new Fall_3PHelper(false));

            // Replaces a null list with an empty one, so code that walks Case3P.Kinder need not
            // test for null.
            if (Case3P.Kinder == null)
            {
                Case3P.Kinder = new List<Finanzplaner.Daten3P.VI.Kind3P_VI>();
            }
            // ConvertFromKern takes no savings goals over from the case, so the list stays null.
            if (Case3P.Sparziele == null)
            {
                Case3P.Sparziele = new List<Finanzplaner.Daten3P.VI.Sparziel3P_VI>();
            }

            // With SatzSpiegelBreite 10, columnWidths would be 0.5 and 9.5, and tableWidthFactors
            // 1, 4.5 and 4.5.
            columnWidths = new List<double> { PdfConstants.SatzSpiegelBreite * firstBarFactor, PdfConstants.SatzSpiegelBreite * secondBarFactor };
            tableWidthFactors = new List<double> { PdfConstants.SatzSpiegelBreite * firstTableFactor,
                                                        PdfConstants.SatzSpiegelBreite * secondTableFactor, 
                                                        PdfConstants.SatzSpiegelBreite * thirdTableFactor };

        }

        /// <summary>
        /// Turns the short-analysis themes into table rows and draws them with page breaks from
        /// currentY. It returns the value of draw_with_pagebreak. For each new Position there is an
        /// empty bold row, then one data row per detail; the first row of a group carries the
        /// number, name, icon text and colour.
        /// </summary>
        double BuildFinanzthemaTable(List<FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema> list)
        {
            AnalysisTableRenderer renderer = new AnalysisTableRenderer();
            renderer.Rows = new List<AnalysisRow>();

            // Starts at -1 so the first theme opens a group, unless its Position is itself -1.
            int current_position = -1;
            foreach (FinanzAnalyseNorm_ErgebnisseKurz_Finanzthema ft in list)
            {
                foreach (FinanzAnalyseNorm_ErgebnisseKurz_FinanzthemaDetails detail in ft.Details)
                {
                    AnalysisRow data_item = new AnalysisRow();
                    // Only rows of the theme with Position 1 are marked visible.
                    if (ft.Position == 1) { data_item.IsVisible = true; }

                    // Consecutive themes with the same Position share one bold header row; only
                    // the first detail of a group gets Prefix, Suffix, Title and Background.
                    if (current_position != ft.Position)
                    {
                        renderer.Rows.Add(new AnalysisRow { IsBold = true });
                        data_item.Prefix = ft.Position.ToString();
                        data_item.Suffix = FinanzthemaNormConverter.Convert(ft.Finanzthema);
                        // A Themenbereich not listed here leaves Title and Background at the
                        // AnalysisRow defaults.
                        switch (ft.Themenbereich)
                        {
                            case Finanzplaner.eFinanzAnalyseThemenbereich.Absicherung:
                                data_item.Title = "Ò";
                                data_item.Background = themeGreenColor;
                                break;
                            case Finanzplaner.eFinanzAnalyseThemenbereich.Vermögensplanung:
                                data_item.Title = "Ð";
                                data_item.Background = themeTealColor;
                                break;
                            case Finanzplaner.eFinanzAnalyseThemenbereich.Vorsorge:
                                data_item.Title = "Ñ";
                                data_item.Background = themeBlueColor;
                                break;
                        }

                        current_position = ft.Position;
                    }
                    // Text from the first "(" on is cut off, so "Kunde (Partner)" becomes "Kunde "
                    // with its trailing space kept.
                    data_item.Foreground = detail.Betroffener;
                    if (data_item.Foreground.Contains("("))
                    {
                        string[] arr = data_item.Foreground.Split('(');
                        data_item.Foreground = arr[0];
                    }

                    data_item.Footer = detail.Ziel;
                    // The detail's score goes into Width, and the actual and target values go into
                    // Note and Footer.
                    data_item.Width = detail.Score;
                    data_item.Note = detail.Ist;

                    renderer.Rows.Add(data_item);


                }
                // Blank rows pad short themes. A theme with one detail gets one blank row. RF20,
                // RF29 and KINDER with fewer than three details get one more.
                // ALTERSVERSORGUNG_BERAV passes two separate checks, so one detail gives three
                // blank rows and two details give two.
                if (ft.Details.Count < 2)
                {
                    renderer.Rows.Add(new AnalysisRow());
                }
                if (ft.Details.Count < 3 && ft.Finanzthema == Finanzplaner.eFinanzthemaNorm.RF20_AltersvorsorgeGrundschutz)
                {
                    renderer.Rows.Add(new AnalysisRow());
                }
                if (ft.Details.Count < 3 && ft.Finanzthema == Finanzplaner.eFinanzthemaNorm.RF29_Altersvorsorge)
                {
                    renderer.Rows.Add(new AnalysisRow());
                }
                if (ft.Details.Count < 3 && ft.Finanzthema == Finanzplaner.eFinanzthemaNorm.ALTERSVERSORGUNG_BERAV)
                {
                    renderer.Rows.Add(new AnalysisRow());
                }
                if (ft.Details.Count < 3)
                {
                    if(ft.Finanzthema == Finanzplaner.eFinanzthemaNorm.KINDER)
                    {
                        renderer.Rows.Add(new AnalysisRow());
                    }
                }
                if (ft.Details.Count < 3)
                {
                    if (ft.Finanzthema == Finanzplaner.eFinanzthemaNorm.ALTERSVERSORGUNG_BERAV)
                    {
                        renderer.Rows.Add(new AnalysisRow());
                    }
                }
            }


            // Nine column widths adding up to 26.8, laid out against table_width_quer for the
            // landscape table.
            var table_column_width = new List<double>() {
                0.8,
                1.5,
                4.5,
                4.9,
                5.7,
                5.6,
                2.5,
                1.1,
                0.2
            };

            // The table is anchored at the left border and at currentY on the last graphics page
            // of the wrapper.
            renderer.Table = new Finanzplaner.PdfSharp.TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), table_column_width, new XPoint(PdfConstants.distance_border_left, currentY), drawingWrapper.GetGFXLast(), PdfConstants.table_width_quer, "", false)
            {
                isQuerformat = true
            };

            // Bei riesigen ausgefüllten Formularen (Single immer wieder, da single zusätzlich noch einen satz ruhestandsanlaysre hat) stant die Tabelle zu lang aus der Seite
            // Deshalb wird der Offset auf der Tabelle hier gesetzt.
            renderer.Table.is_table_to_long_offset = -0.8;

            // Header and row drawing come from the renderer, the two extra steps do nothing, and
            // Rows.Count includes the bold header and blank padding rows.
            return renderer.Table.draw_with_pagebreak(
                        renderer.RenderHeader,
                        renderer.RenderAnalysisRow,
                        DelegateCache.Instance.NoOpStep1,
                        DelegateCache.Instance.NoOpStep2,
                        renderer.Rows.Count,
                        (cPDFWrapper_NEU)drawingWrapper, currentY,
                        cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                        1,
                        false, true, PageBreakHeightFirstPage: 50);
        }

        /// <summary>
        /// Finanzanlayse kann irgendwann anhängen
        /// </summary>
        public DrawingWrapper.DWrapper printAnhang()
        {
            // Prints the introduction, data capture, balance, income/expenses and analysis
            // sections, and leaves out the explanations, glossary and checklist.
            return Drucke(true, true, true, true, true, false, false, false);
        }

        /// <summary>
        /// The report with the given sections, after the title graphic of the first page.
        /// </summary>
        private DrawingWrapper.DWrapper Drucke(bool einleitung, bool datenerfassung, bool bilanz, bool einnahmenAusgaben, bool analyse, bool erlaeuterungen, bool glossar, bool checkliste)
        {
            // The wrapper is created per call, so each call of Drucke starts a new document
            // and resets currentY to the top margin.
            this.drawingWrapper = new cPDFWrapper_NEU_Derived(new Options {
                UseBlueTheme = false, 
                Company = KnownCompaniesConverter.GetCompanyByPNR(settings.KundenNummer) }, 
                PrintHelpers.getResourcesAssembly());

            // The fixed document strings are passed before any page exists.
            this.drawingWrapper.PreparePDF("Musterunternehmen AG", "Finanzanalyse DIN-Norm 77230");

            // The first page, and the outline entry the sections add their bookmarks under.
            this.drawingWrapper.AddPage(global::PdfSharp.PageOrientation.Portrait);
            this.outline = this.drawingWrapper.add_outline("Finanzanalyse");
            this.currentY = topMargin;

            // Draws at topMargin on the new first page, before the sections start.
            this.PrintSvg();

            // DrawContent receives the eight flags unchanged and chooses the sections from them.
            this.DrawContent(einleitung, datenerfassung, bilanz, einnahmenAusgaben, analyse, erlaeuterungen, glossar, checkliste);

            var footer_title = "Finanzanalyse";

            // Runs after all content, so header and footer reach every page created so far.
            // Math.Round with zero digits rounds halves to the even number, so a score of 72.5
            // prints as 72 and 73.5 as 74. Only a case with exactly one person gets
            // Assignment.Kunde; any other count gets Beide.
            this.drawingWrapper.CreateHeaderFooterCoverpage(settings,
                                                                currentCase,
                                                                new HeaderFooterCoverInfo(true, false, footer_title)
                                                                { 
                                                                    print_logo_DIN77230 = true, 
                                                                    HasCoverPage = false, 
                                                                    PrintMode = DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck.ePrintMode.Standard, 
                                                                    finanzcheck_score = (int)Math.Round(shortAnalysisResults.FinanzScore, 0), 
                                                                    finanzcheck_score_absicherung = (int)Math.Round(shortAnalysisResults.FinanzScoreAbsicherung, 0), 
                                                                    finanzcheck_score_vermoegen = (int)Math.Round(shortAnalysisResults.FinanzScoreVermoegensplanung, 0), 
                                                                    finanzcheck_score_vorsorge = (int)Math.Round(shortAnalysisResults.FinanzScoreVorsorge, 0), 
                                                                    score_absicherung = (int)Math.Round(shortAnalysisResults.ScoreAbsicherung, 0), 
                                                                    score_vermoegen = (int)Math.Round(shortAnalysisResults.ScoreVermoegensplanung, 0), 
                                                                    score_vorsorge = (int)Math.Round(shortAnalysisResults.ScoreVorsorge, 0),
                                                                    TextColorFooter = new MIRINIACustomizing(KnownCompaniesConverter.GetCompanyByPNR(this.settings.KundenNummer)).ColorTextFooter
                                                                }, 
                                                                currentCase.AnzahlPersonen == 1 ? Assignment.Kunde : Assignment.Beide,
                                                                false);

            // Hands back the finished wrapper from this call; the next call of Drucke builds a new
            // one.
            return drawingWrapper.getDrawingWrapper();
        }

        /// <summary>
        /// Reads the original case, not Case3P; it returns false when Kinder or its Liste is null
        /// or the list is empty.
        /// </summary>
        bool HasKinder()
        {
            if (currentCase.Kinder != null)
            {
                if (currentCase.Kinder.Liste != null)
                {
                    if (currentCase.Kinder.Liste.Count > 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// The delegate is called twice: first with false to get the height, then with true to
        /// draw. A new page starts when the section would end below page_height minus 1.5. With a
        /// page_height of 29.7, currentY 24 and height 5, it would end at 29, past 28.2, so the
        /// section moves to a new page at topMargin. A height of 0 never causes a page break.
        /// </summary>
        void DrawSection(Func<bool, double> draw)
        {
            double heightToAdd = draw(false);
            if (currentY + heightToAdd > PdfConstants.page_height - 1.5 && heightToAdd != 0)
            {
                drawingWrapper.AddPage(global::PdfSharp.PageOrientation.Portrait);
                currentY = topMargin;
            }

            currentY = currentY + draw(true);
            currentY += PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// Here the delegate returns the new absolute y, not a height, and no page break is checked
        /// before the gap is added.
        /// </summary>
        void DrawSection(Func<double> draw)
        {
            currentY = draw();
            currentY += PdfConstants.distance_between_tables;
        }

        // Zeichnung beginnt an y-Position: currentY
        private double DrawNettoeinnahmenChart(double gfx_draw_position_y = 0)
        {
            var barChartDescription = this.retirementPlan.Ergebnisse.NettoeinnahmenChart.GetBarChartDescriptionWithLine(new FinanzplanerWPF.Common.Hilfsklassen.fpColor(247, 196, 196));

            var coords = new XRect(new XPoint(3, currentY + 2.5), new XPoint(17, currentY + 6.5));
            var chartData = new ChartData(barChartDescription, true, eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol, true);
            chartData.TextTopType = eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol;
            chartData.bar_label_font_center = PdfConstants.FontInter8Regular;
            new BarChart_ALT(settings, drawingWrapper.GetGFXLast(), coords, chartData, "", false)
            {
                DrawAxises = true,
                DrawBackground = false,
                BarLabelFontTop = PdfConstants.FontInter8Regular,
            }.Draw();

            // Höhe muss also mehr im verhältnis passen, sonst passte es nicht in den vorhandenen Platz.
            return 5;
        }

        // Zeichnung beginnt an y-Position: currentY
        private double DrawKaufkraftChart(double gfx_draw_position_y = 0)
        {
            // A new plan is computed from the current case on each call instead of reusing
            // retirementPlan.
            RuhestandsplanungLight ruheplan = new RuhestandsplanungLight(currentCase);
            ruheplan.Berechnen();

            var barChartDescription = ruheplan.Ergebnisse.KaufkraftChartSimple.GetBarChartDescriptionWithLine(new FinanzplanerWPF.Common.Hilfsklassen.fpColor(144, 144, 144));

            // Sums the first and second entry over all bar sequences. Sequences [1200, 900] and
            // [300, 100] give left 1500 and right 1000. Each sequence needs at least two entries.
            double leftValue = 0;
            double rightValue = 0;
            foreach (var entry in barChartDescription.BarSequences)
            {
                leftValue += entry.GetEntriesList()[0].Value;
                rightValue += entry.GetEntriesList()[1].Value;
            }



            var coords = new XRect(new XPoint(3, currentY + 2.5), new XPoint(17, currentY + 6.5));
            var chartData = new ChartData(barChartDescription, true, eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol, true);
            chartData.TextTopType = eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol;
            chartData.bar_label_font_center = PdfConstants.FontInter8Regular;
            new BarChart_ALT(settings, drawingWrapper.GetGFXLast(), coords, chartData, "", false)
            {
                // The two sums size the line between the first and second bar, labelled with the
                // case's inflation rate.
                EnableLinefeedsInBars = true,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnsluecke = true,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueLeft = leftValue,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueRight = rightValue,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeInflationsText = $"Ø {currentCase.Inflationsrate} % Inflation",
                ForceWhiteTextInBars = true,
                DrawAxises = true,
                DrawBackground = false,
                BarLabelFontTop = PdfConstants.FontInter8Regular,
            }.Draw();

            // Höhe muss also mehr im verhältnis passen, sonst passte es nicht in den vorhandenen Platz.
            return 5;
        }

        // Zeichnung beginnt an y-Position: currentY
        private double DrawEinnahmenChart(double gfx_draw_position_y = 0)
        {
            // Same layout and height as the purchasing-power chart, but built from
            // EinnahmenChartSimple with three colours instead of a line colour.
            RuhestandsplanungLight ruheplan = new RuhestandsplanungLight(currentCase);
            ruheplan.Berechnen();

            var barChartDescription = ruheplan.Ergebnisse.EinnahmenChartSimple.GetBarChartDescription(new FinanzplanerWPF.Common.Hilfsklassen.fpColor(144, 144, 144),
                                                                                                        new FinanzplanerWPF.Common.Hilfsklassen.fpColor(182, 182, 182),
                                                                                                        new FinanzplanerWPF.Common.Hilfsklassen.fpColor(0, 131, 143));

            double leftValue = 0;
            double rightValue = 0;
            foreach (var entry in barChartDescription.BarSequences)
            {
                leftValue += entry.GetEntriesList()[0].Value;
                rightValue += entry.GetEntriesList()[1].Value;
            }



            var coords = new XRect(new XPoint(3, currentY + 2.5), new XPoint(17, currentY + 6.5));
            var chartData = new ChartData(barChartDescription, true, eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol, true);
            chartData.TextTopType = eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol;
            chartData.bar_label_font_center = PdfConstants.FontInter8Regular;
            new BarChart_ALT(settings, drawingWrapper.GetGFXLast(), coords, chartData, "", false)
            {
                EnableLinefeedsInBars = true,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnsluecke = true,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueLeft = leftValue,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeValueRight = rightValue,
                EnableLineFromBar1ToBar2ForRDLightPrintVersorgugnslueckeInflationsText = $"Ø {currentCase.Inflationsrate} % Inflation",
                ForceWhiteTextInBars = true,
                DrawAxises = true,
                DrawBackground = false,
                BarLabelFontTop = PdfConstants.FontInter8Regular,
            }.Draw();

            // Höhe muss also mehr im verhältnis passen, sonst passte es nicht in den vorhandenen Platz.
            return 5;
        }

        /// <summary>
        /// A freshly computed plan supplies the old-age poverty chart, whose line colour is pure
        /// red; the box and the returned height match the other charts.
        /// </summary>
        private double DrawAltersarmutChart(double gfx_draw_position_y = 0)
        {
            RuhestandsplanungLight ruheplan = new RuhestandsplanungLight(currentCase);
            ruheplan.Berechnen();
            var barChartDescription = ruheplan.Ergebnisse.AltersarmutChart.GetBarChartDescriptionWithLine(new FinanzplanerWPF.Common.Hilfsklassen.fpColor(255, 0, 0));

            var coords = new XRect(new XPoint(3, currentY + 2.5), new XPoint(17, currentY + 6.5));
            var chartData = new ChartData(barChartDescription, true, eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol, true);
            chartData.TextTopType = eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol;
            chartData.bar_label_font_center = PdfConstants.FontInter8Regular;
            new BarChart_ALT(settings, drawingWrapper.GetGFXLast(), coords, chartData, "", false)
            {
                DrawAxises = true,
                DrawBackground = false,
                BarLabelFontTop = PdfConstants.FontInter8Regular,
            }.Draw();

            // Höhe muss also mehr im verhältnis passen, sonst passte es nicht in den vorhandenen Platz.
            return 5;
        }

        /// <summary>
        /// Draws the net-income chart after the desired saving rate in the same box and with the
        /// same returned height as the net-income chart.
        /// </summary>
        private double DrawNettoeinnahmenNachWunschsparrateChart(double gfx_draw_position_y = 0)
        {
            RuhestandsplanungLight ruheplan = new RuhestandsplanungLight(currentCase);
            ruheplan.Berechnen();
            var barChartDescription = ruheplan.Ergebnisse.NettoeinnahmenNachWunschsparrateChart.GetBarChartDescriptionWithLine(new FinanzplanerWPF.Common.Hilfsklassen.fpColor(247, 196, 196));

            var coords = new XRect(new XPoint(3, currentY + 2.5), new XPoint(17, currentY + 6.5));
            var chartData = new ChartData(barChartDescription, true, eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol, true);
            chartData.TextTopType = eBarLabelType.EuroWithAutoTextTopOhneCentOhneEuroSymbol;
            chartData.bar_label_font_center = PdfConstants.FontInter8Regular;
            new BarChart_ALT(settings, drawingWrapper.GetGFXLast(), coords, chartData, "", false)
            {
                DrawAxises = true,
                DrawBackground = false,
                BarLabelFontTop = PdfConstants.FontInter8Regular,
            }.Draw();

            // Höhe muss also mehr im verhältnis passen, sonst passte es nicht in den vorhandenen Platz.
            return 5;
        }

        /// <summary>
        /// Returns a new list, never null. The entries pass IsSelectedInvestmentKind, and without a
        /// partner those matching HasSingleAccountHolder are removed. RemoveAll works on the copy
        /// made by ToList, so Case3P.Geldanlagen stays unchanged.
        /// </summary>
        List<Geldanlage3P_VI> GetFilteredGeldanlagenWithPartner()
        {
            if (Case3P.Geldanlagen == null)
            {
                return new List<Geldanlage3P_VI>();
            }

            var filteredList = Case3P.Geldanlagen.Where(DelegateCache.Instance.IsSelectedInvestmentKind).ToList();
            if (!hasPartner)
            {
                int removedPersonengebunden = filteredList.RemoveAll(DelegateCache.Instance.HasSingleAccountHolder);
            }

            return filteredList;
        }

        /// <summary>
        /// Same pattern as above, but it keeps entries passing IsSpecialInvestmentKind and, without
        /// a partner, removes those matching IsSoleAccountHolder.
        /// </summary>
        List<Geldanlage3P_VI> GetActiveGeldanlagen()
        {
            if (Case3P.Geldanlagen == null)
            {
                return new List<Geldanlage3P_VI>();
            }

            var filteredList = Case3P.Geldanlagen.Where(DelegateCache.Instance.IsSpecialInvestmentKind).ToList();
            if (!hasPartner)
            {
                filteredList.RemoveAll(DelegateCache.Instance.IsSoleAccountHolder);
            }

            return filteredList;
        }

        /// <summary>
        /// Keeps pension contracts passing IsPensionKindInRange; without a partner those matching
        /// IsInsuredPersonOne are removed from the copy.
        /// </summary>
        List<Altersvorsorge3P_VI> GetAltersvorsorgen()
        {
            if (Case3P.Altersvorsorgen == null)
            {
                return new List<Altersvorsorge3P_VI>();
            }

            var filteredList = Case3P.Altersvorsorgen.Where(DelegateCache.Instance.IsPensionKindInRange).ToList();
            if (!hasPartner)
            {
                int removedPersonengebunden = filteredList.RemoveAll(DelegateCache.Instance.IsInsuredPersonOne);
            }

            return filteredList;
        }

        /// <summary>
        /// Keeps properties passing IsOwnedPropertyType; without a partner those matching
        /// HasSingleOwnerTenant are removed. A null source gives an empty list.
        /// </summary>
        List<Immobilie3P_VI> GetImmobilien()
        {
            if (Case3P.Immobilien == null)
            {
                return new List<Immobilie3P_VI>();
            }

            var filteredList = Case3P.Immobilien.Where(DelegateCache.Instance.IsOwnedPropertyType).ToList();
            if (!hasPartner)
            {
                int removedPersonengebunden = filteredList.RemoveAll(DelegateCache.Instance.HasSingleOwnerTenant);
            }

            return filteredList;
        }
    }
}
