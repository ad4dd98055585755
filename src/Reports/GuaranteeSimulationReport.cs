/*
 * Builds the guarantee simulation report as a PDF. The constructor reads the header colours from
 * the print settings, derives a light section colour from them, runs the guarantee calculation on
 * the case's inputs and prepares the PDF wrapper. BuildPdf then adds sections in a fixed order,
 * chosen by the options of the print object. Each table section draws at the shared currentY and
 * returns the height it used, which BuildPdf adds back to currentY. The chart methods turn chart
 * descriptions from the results into ChartData and draw them on landscape pages. Header, footer
 * and cover are created last, once all content pages exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    internal sealed class GuaranteeSimulationReport
    {
        /// <summary>
        /// The one PDF wrapper for this report, created in the constructor. Every section draws
        /// through GetGFXLast, so it lands on whichever page was added most recently.
        /// </summary>
        private Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived pdf;

        // Berechnungen 
        private Finanzplaner.Rechner.GarantieSimulation simulation;
        /// <summary>
        /// The case's own input object. The variant tables read both variants' deposits, guarantee
        /// levels and rates from it.
        /// </summary>
        private Finanzplaner.Rechner.GarantieSimulationEingaben inputs;
        /// <summary>
        /// The result object taken from the simulation after the first calculation. The tables read
        /// from this field, while DrawCharts and DrawComparisonChart read simulation.Ergebnisse
        /// directly.
        /// </summary>
        private Finanzplaner.Rechner.GarantieSimulationErgebnisse results;

        // Ressourcen
        private Finanzplaner.Data.Einstellungen settings;
        /// <summary>
        /// Only passed on to CreateHeaderFooterCoverpage, together with its single-calculator
        /// assignment.
        /// </summary>
        private Finanzplaner.Kundenverwaltung.Fall clientCase; 

        // Seiten
        private double currentY;

        // Farben
        private PdfSharp.Drawing.XColor headerBackground = new PdfSharp.Drawing.XColor() { R = 187, G = 31, B = 55 };
        /// <summary>
        /// A default only; the constructor always replaces it with a colour blended from the
        /// configured header background.
        /// </summary>
        private PdfSharp.Drawing.XColor sectionBackground = new PdfSharp.Drawing.XColor() { R = 242, G = 219, B = 219 }; // lightRed
        private PdfSharp.Drawing.XColor headerForeground = PdfSharp.Drawing.XColors.White;

        /// <summary>
        /// Sets up everything BuildPdf needs. It reads the colours, keeps the case, runs the
        /// simulation and creates and prepares the PDF wrapper.
        /// </summary>
        internal GuaranteeSimulationReport(Finanzplaner.Data.Daten data, Finanzplaner.Data.Einstellungen printSettings)
        {

            settings = printSettings;

            // Farben einlesen
            headerBackground = Finanzplaner.XColorConverter.ConvertColor(printSettings.Optionen.DruckUeberschriftHintergrund);
            headerForeground = Finanzplaner.XColorConverter.ConvertColor(settings.Optionen.DruckUeberschriftFarbe);

            // Farben einlesen
            var color = PdfSharp.Drawing.XColor.FromArgb(printSettings.Optionen.DruckUeberschriftHintergrund);
            // Each channel becomes 80 % white plus 20 % header colour. For a header of R 187, G
            // 31, B 55 this gives R 204 + 37.4 = 241, G 204 + 6.2 = 210 and B 204 + 11 = 215. The
            // alpha of 51 out of 255 makes the section rows about 20 % opaque on top of that.
            var bright_factor = 0.2;
            var white = PdfSharp.Drawing.XColor.FromArgb(255, 255, 255);
            sectionBackground = PdfSharp.Drawing.XColor.FromArgb(51,  (int)((1.0 - bright_factor) * white.R + bright_factor * color.R), (int)((1.0 - bright_factor) * white.G + bright_factor * color.G), (int)((1.0 - bright_factor) * white.B + bright_factor * color.B));

            clientCase = data.Fall;

            // The calculation works on the case's input object itself, so inputs and
            // simulation.Eingaben refer to the same data.
            simulation = new Finanzplaner.Rechner.GarantieSimulation();
            simulation.Eingaben = data.Garantiesimulation;
            simulation.Berechnen();

            inputs = data.Garantiesimulation;
            // Captures the result reference at this point. The repeated calculation below uses the
            // same inputs.
            results = simulation.Ergebnisse;

            simulation.Eingaben = inputs;
            simulation.Berechnen();

            // The wrapper gets the print options and the resource assembly. It is prepared here,
            // so BuildPdf can add pages to it right away.
            pdf = new Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("Musterfirma AG", "Garantiesimulation");
        }

        /// <summary>
        /// Renders every selected section into the wrapper built in the constructor and returns
        /// that wrapper's drawing object. Section order is fixed here, no matter how the options
        /// are listed.
        /// </summary>
        internal DrawingWrapper.DWrapper BuildPdf(Finanzplaner.PDFGenerator.garantie_simulation_print_object printObject)
        {
            // Only a null filename gets the default; an empty string set by the caller is kept.
            if (printObject.Filename == null)
            {
                printObject.Filename = printObject.DefaultFilename;
            }

            // Optionen
            var f_deckblatt = printObject.is_option_set("Deckblatt");
            // Options are looked up by section titles given as strings, so these literals decide
            // which checkbox controls which section.
            var f_vergangenheit_parameter = printObject.is_option_set("Berechnungsvorgaben für die Vergangenheitsbetrachtung");
            var f_diagramme = printObject.is_option_set("Diagramme");
            var f_tabelle = printObject.is_option_set("Tabelle");
            var f_fazit = printObject.is_option_set("Fazit");
            var f_wichtiger_hinweis = printObject.is_option_set("Wichtiger Hinweis");

            // A portrait page is always added first, even when no section is selected. The
            // calculation settings, when chosen, start at its top border.
            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            currentY = PdfConstants.distance_border_top;

            if (f_vergangenheit_parameter)
            {
                // Each Add method returns its table height. The gap between tables is added on
                // top, so the next table starts below it on the same page.
                currentY += AddCalculationSettings() + PdfConstants.distance_between_tables;

                currentY += AddVariantSettings() + PdfConstants.distance_between_tables;
            }

            if (f_diagramme)
            {
                // The charts use two landscape pages: the four variant charts in a two by two
                // grid, then the full-page comparison chart.
                pdf.AddPage(PdfSharp.PageOrientation.Landscape);
                currentY = PdfConstants.distance_border_top;

                DrawCharts();

                // DrawComparisonChart positions itself with fixed page coordinates, so the
                // currentY reset here is only for what follows.
                pdf.AddPage(PdfSharp.PageOrientation.Landscape);
                currentY = PdfConstants.distance_border_top;
                DrawComparisonChart();
            }

            if (f_tabelle)
            {
                // The monthly table always starts on a fresh landscape page. It can run over
                // several pages, and the height it returns is added to currentY.
                pdf.AddPage(PdfSharp.PageOrientation.Landscape);
                currentY = PdfConstants.distance_border_top;

                currentY += AddMonthlyTable();
            }

            if (f_fazit)
            {
                // Based on currentY, this may start a new portrait page, and through ref it can
                // move currentY for the conclusion.
                pdf.AddPageIfRequired(PdfSharp.PageOrientation.Portrait, ref currentY);

                currentY += AddConclusion() + PdfConstants.distance_between_tables;
            }

            if (f_wichtiger_hinweis)
            {
                // The same page check is repeated, because the conclusion may have filled the
                // current page.
                pdf.AddPageIfRequired(PdfSharp.PageOrientation.Portrait, ref currentY);

                currentY += AddImportantNotice();
            }

            // Deckblatt und Überschriften
            var f_print_logo = f_deckblatt;

            // Runs after all content pages have been added. The logo is printed only when the
            // cover page option is set.
            pdf.CreateHeaderFooterCoverpage(settings,
                                            clientCase,
                                            new DrawingWrapper.HeaderFooterCoverInfo(f_print_logo, "Garantiesimulation"),
                                            clientCase.Zuordnungen.EinzelrechnerZuordnung);

            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Converts one chart description into ChartData and draws it as a line chart with a legend
        /// below it. With a null description the method returns and that grid slot stays empty. Bar
        /// sequences are added before line sequences, so the legend lists them in that order.
        /// </summary>
        private void DrawChart(Finanzplaner.Allgemein.Charts.BarChartDescription description, string title, bool isShareChart, bool isRightColumn, bool isCapitalChart, bool isLeftColumn)
        {
            if (description == null)
            {
                return;
            }

            var chart_data = new Finanzplaner.PdfSharp.ChartData();

            foreach (var sequence in description.BarSequences)
            {
                var line = new Finanzplaner.PdfSharp.Line(BrushFactory.ToXColorOrGray(sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende, false);

                foreach (var e in sequence.EntriesList)
                {
                    line.Add(e.Value, true);
                }

                chart_data.AddLine(line);
            }

            foreach (var sequence in description.LineSequences)
            {
                var line = new Finanzplaner.PdfSharp.Line(BrushFactory.ToXColorOrGray(sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende, false);

                foreach (var bar in sequence.EntriesList)
                {
                    line.Add(bar.Value, true);
                }

                chart_data.AddLine(line);
            }

            var xl_count = 0;

            foreach (var s in description.XAxisSequence.GetEntriesList())
            {
                // Only every 48th x entry keeps its label; the rest get empty strings, so the
                // label count still matches the data count. With 120 entries, labels appear at
                // indices 0, 48 and 96.
                if (xl_count % 48 == 0)
                {
                    chart_data.AddXLabel(s.Value);
                }
                else
                {
                    chart_data.AddXLabel("");
                }

                xl_count += 1;
            }

            // Set so that the chart draws every label it was given; the blank ones keep the axis
            // sparse.
            chart_data.force_drawing_every_label = true;

            // Left column charts start at x 3.0 and all others at 17.0. Each chart box is 11 wide
            // and 5 high from currentY, so a left chart spans 3 to 14.
            var r_x = (isShareChart && isLeftColumn) || (isCapitalChart && isLeftColumn) ? 3.0 : 17.0;

            var rs1 = new PdfSharp.Drawing.XPoint(r_x, currentY);
            var re1 = new PdfSharp.Drawing.XPoint(r_x + 11.0, currentY + 5.0);
            var r1 = new PdfSharp.Drawing.XRect(rs1, re1);

            // The legend box sits 1 to 2 below the chart. For capital charts it starts 3.5 further
            // left; a right capital chart, for example, starts its legend at 17 − 3.5 = 13.5.
            var x = isShareChart ? r1.Left : r1.Left - 3.5;

            var rs2 = new PdfSharp.Drawing.XPoint(x, r1.Bottom + 1.0);
            var re2 = new PdfSharp.Drawing.XPoint(r1.Right, r1.Bottom + 2.0);
            var r2 = new PdfSharp.Drawing.XRect(rs2, re2);

            // Chart and legend both take the same ChartData, so their colours and labels match.
            var chart = new Finanzplaner.PdfSharp.LineChartAlt(settings, pdf.GetGFXLast(), r1, chart_data, title, false, 0.0);
            var legend = new Finanzplaner.PdfSharp.Legend_NEU(settings, pdf.GetGFXLast(), r2, chart_data, 4, Finanzplaner.PdfSharp.Legend_NEU.legend_style.normal, 9999);

            chart.Draw();
            legend.Draw();
        }

        /// <summary>
        /// Draws a two by two grid on the current landscape page, with variant 1 on the left and
        /// variant 2 on the right. Only the row offset of 7.5 changes currentY, so the capital
        /// charts start 7.5 below the share charts. That leaves room for the 5 high chart and its
        /// legend.
        /// </summary>
        private void DrawCharts()
        {
            DrawChart(simulation.Ergebnisse.Berechnung1.ChartAnteilBeitrag, "Diagramm Anteil Beitrag Variante 1", isShareChart: true, isRightColumn: false, isCapitalChart: false, isLeftColumn: true);
            DrawChart(simulation.Ergebnisse.Berechnung2.ChartAnteilBeitrag, "Diagramm Anteil Beitrag Variante 2", isShareChart: true, isRightColumn: true, isCapitalChart: false, isLeftColumn: false);
            currentY += 7.5;
            DrawChart(simulation.Ergebnisse.Berechnung1.ChartVerlaufKapital, "Diagramm Verlauf Kapital Variante 1", isShareChart: false, isRightColumn: false, isCapitalChart: true, isLeftColumn: true);
            DrawChart(simulation.Ergebnisse.Berechnung2.ChartVerlaufKapital, "Diagramm Verlauf Kapital Variante 2", isShareChart: false, isRightColumn: true, isCapitalChart: true, isLeftColumn: false);

            pdf.add_outline("Diagramme");
        }

        private void DrawComparisonChart()
        {
            // Draws nothing when the simulation, its results or the comparison chart is missing.
            if (simulation == null || simulation.Ergebnisse == null || simulation.Ergebnisse.ChartVergleich == null)
            {
                return;
            }

            var chart = simulation.Ergebnisse.ChartVergleich;

            var chartdata = new Finanzplaner.PdfSharp.ChartData();

            // Builds its ChartData the same way DrawChart does, with bars first, then lines, and a
            // label on every 48th x entry.
            foreach (var sequence in chart.BarSequences)
            {
                var line = new Finanzplaner.PdfSharp.Line(BrushFactory.ToXColorOrGray(sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende, false);

                foreach (var e in sequence.EntriesList)
                {
                    line.Add(e.Value, true);
                }

                chartdata.AddLine(line);
            }

            foreach (var sequence in chart.LineSequences)
            {
                var line = new Finanzplaner.PdfSharp.Line(BrushFactory.ToXColorOrGray(sequence.DefaultBackgroundColorVerlauf), sequence.BeschriftungLegende, false);

                foreach (var bar in sequence.EntriesList)
                {
                    line.Add(bar.Value, true);
                }

                chartdata.AddLine(line);
            }

            var xl_count = 0;

            foreach (var s in chart.XAxisSequence.GetEntriesList())
            {
                if (xl_count % 48 == 0)
                {
                    chartdata.AddXLabel(s.Value);
                }
                else
                {
                    chartdata.AddXLabel("");
                }

                xl_count += 1;
            }

            chartdata.force_drawing_every_label = true;

            // XRect from two points spans the rectangle between them. Here the chart covers the
            // landscape page inside the left, right and top borders, and its lower edge is the
            // page height minus the top and bottom borders.
            var rs = new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, PdfConstants.distance_border_top);
            var re = new PdfSharp.Drawing.XPoint(PdfConstants.page_width_quer - PdfConstants.distance_border_right, PdfConstants.page_height_quer - PdfConstants.distance_border_top - PdfConstants.distance_border_bottom);
            var r = new PdfSharp.Drawing.XRect(rs, re);

            // The legend is a thin strip at a fixed height of 17 to 18, starting a quarter of the
            // page width from the left. It is drawn after the bar chart.
            var rs1 = new PdfSharp.Drawing.XPoint(PdfConstants.page_width_quer / 4.0, 17.0);
            var re1 = new PdfSharp.Drawing.XPoint(PdfConstants.page_width_quer - PdfConstants.distance_border_left, 18.0);
            var r1 = new PdfSharp.Drawing.XRect(rs1, re1);

            var legend = new Finanzplaner.PdfSharp.Legend_NEU(settings, pdf.GetGFXLast(), r1, chartdata, 2, Finanzplaner.PdfSharp.Legend_NEU.legend_style.normal, 1);
            var rows_to_include = new List<int>();
            rows_to_include.Add(0);
            rows_to_include.Add(chart.XAxisSequence.EntriesList.Count - 1);

            var barChart = new Finanzplaner.PdfSharp.BarChart_ALT(settings, pdf.GetGFXLast(), r, chartdata, "Vergleich der Varianten", false, 0.0);
            barChart.Draw();
            legend.Draw();
        }

        /// <summary>
        /// Two equal columns, label on the left and value on the right. When a fixed asset mix is
        /// set, it shows the mix, its volatility and its annual performance; otherwise it shows one
        /// row with the assumed return. Returns the drawn height.
        /// </summary>
        private double AddCalculationSettings()
        {
            var columns = new List<double>()
            {
                PdfConstants.table_width / 2.0,
                PdfConstants.table_width / 2.0
            };

            var table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columns, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Berechnungsvorgaben für die Vergangenheitsbetrachtung", false);
            table.add_row();
            table.get_cell(1).text = "Zeitraum";
            // For example, an investment duration of 20 gives "20 Jahre (" followed by the result
            // period and ")".
            table.get_cell(2).text = inputs.Anlagedauer.ToString() + " Jahre (" + results.Zeitraum + ")";

            if (inputs.VorgabeAnlagemix)
            {
                table.add_row();
                table.get_cell(1).text = "Anlagemix";
                table.get_cell(2).text = results.AnlageMix;

                table.add_row();
                table.get_cell(1).text = "Volatilität";
                table.get_cell(2).text = results.Volatilitaet.toProzentString(true);

                table.add_row();
                table.get_cell(1).text = "Wertentwicklung (p. a.)";
                table.get_cell(2).text = results.Wertentwicklung.toProzentString(true);
            }
            else
            {
                table.add_row();
                table.get_cell(1).text = "Angenommene Wertentwicklung";
                table.get_cell(2).text = inputs.Rendite.toProzentString(true);
            }

            table.get_column(2).HAlign(Finanzplaner.PdfSharp.HAlignment.Right);
            // Runs after all cells are filled and before Draw, so every negative value added above
            // can be marked red.
            pdf.RedIfNeg(table.all);

            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            // The outline entry is added after the table is drawn.
            var oc = pdf.add_outline("Berechnungsvorgaben für die Vergangenheitsbetrachtung");

            return table.GetHeight();
        }

        /// <summary>
        /// Three columns: label at half the width and one quarter each for variants 1 and 2. A bold
        /// header row comes first, then four groups. Each group has a heading row in the section
        /// colour and value rows from AddVariantRow. Returns the drawn height.
        /// </summary>
        private double AddVariantSettings()
        {
            var columns = new List<double>()
            {
                PdfConstants.table_width / 2.0,
                PdfConstants.table_width / 4.0,
                PdfConstants.table_width / 4.0
            };

            var table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columns, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Berechnungsvorgaben für die Vergangenheitsbetrachtung (Varianten)", false);
            table.add_row();
            table.get_cell(2).text = "Variante 1";
            table.get_cell(3).text = "Variante 2";

            var headerCell = table.get_cell(2).HAlign(Finanzplaner.PdfSharp.HAlignment.Right);
            table.get_cell(3).HAlign(Finanzplaner.PdfSharp.HAlignment.Right);
            // table.row is the row added last, so the bold font applies only to the header row.
            table.row.Font(PdfConstants.bold_font);

            table.add_row();
            table.get_cell(1).text = "Einzahlung";
            table.row.BgColor(sectionBackground);
            AddVariantRow("Einmalanlage", inputs.Berechnung1.Einmalanlage.toEuroString(), inputs.Berechnung2.Einmalanlage.toEuroString(), table);
            AddVariantRow("Sparbeitrag mtl.", inputs.Berechnung1.Sparbeitrag.toEuroString(), inputs.Berechnung2.Sparbeitrag.toEuroString(), table);
            AddVariantRow("Summe Einzahlung", results.Berechnung1.SummeBeitraege.toEuroString(), results.Berechnung2.SummeBeitraege.toEuroString(), table);

            table.add_row();
            table.get_cell(1).text = "Garantie";
            table.row.BgColor(sectionBackground);
            AddVariantRow("Garantieniveau (Beitragsgarantie)", inputs.Berechnung1.Garantieniveau.toProzentString(true), inputs.Berechnung2.Garantieniveau.toProzentString(true), table);
            AddVariantRow("Summe Garantie zum Ende der Laufzeit", results.Berechnung1.SummeGarantieniveau.toEuroString(), results.Berechnung2.SummeGarantieniveau.toEuroString(), table);

            table.add_row();
            table.get_cell(1).text = "Ablaufleistung";
            table.row.BgColor(sectionBackground);
            AddVariantRow("Risikoloser Zinssatz (zur Finanzierung der Garantie)", inputs.Berechnung1.Garantiezinssatz.toProzentString(true), inputs.Berechnung2.Garantiezinssatz.toProzentString(true), table);
            AddVariantRow("Überschuss am Ende der Laufzeit", results.Berechnung1.UeberschussAufEinzahlung.toEuroString(), results.Berechnung2.UeberschussAufEinzahlung.toEuroString(), table);
            AddVariantRow("Ablaufleistung am Ende der Laufzeit", results.Berechnung1.AblaufleistungMitBarwert.toEuroString(), results.Berechnung2.AblaufleistungMitBarwert.toEuroString(), table);

            // These two loss rows follow the maturity rows without a heading of their own, so they
            // stay under the maturity group.
            AddVariantRow("maximal verkraftbarer Verlust in % bis Einzahlungssumme", results.Berechnung1.VerkraftbarerVerlustInProzentAufEinzahlung.toProzentString(true), results.Berechnung2.VerkraftbarerVerlustInProzentAufEinzahlung.toProzentString(true), table);
            AddVariantRow("maximal Verlust in % bis Garantiesumme", results.Berechnung1.VerkraftbarerVerlustInProzentAufGarantie.toProzentString(true), results.Berechnung2.VerkraftbarerVerlustInProzentAufGarantie.toProzentString(true), table);

            table.add_row();
            table.get_cell(1).text = "Effektivzins";
            table.row.BgColor(sectionBackground);
            AddVariantRow("Effektivzins vor Steuern (ohne Anlage- und Versicherungskosten)", results.Berechnung1.Effektivzins.toProzentString(true), results.Berechnung2.Effektivzins.toProzentString(true), table);

            pdf.RedIfNeg(table.all);

            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            return table.GetHeight();
        }

        /// <summary>
        /// Adds one row with a label and one value per variant, and right-aligns both value cells.
        /// </summary>
        private static void AddVariantRow(string label, string value1, string value2, Finanzplaner.PdfSharp.TableNeu_NEU table)
        {
            table.add_row();
            table.get_cell(1).text = label;
            table.get_cell(2).text = value1;
            table.get_cell(3).text = value2;
            table.get_cell(2).HAlign(Finanzplaner.PdfSharp.HAlignment.Right);
            table.get_cell(3).HAlign(Finanzplaner.PdfSharp.HAlignment.Right);
        }

        /// <summary>
        /// A single full-width cell holding the conclusion text with HTML tags stripped. Returns
        /// the drawn height.
        /// </summary>
        private double AddConclusion()
        {
            var list = new List<double>() { PdfConstants.table_width };
            var table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), list, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Fazit", false);
            table.add_row();
            table.get_cell(1).text = results.Fazit.RemoveHTMLTags();

            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            var oc = pdf.add_outline("Fazit");

            return table.GetHeight();
        }

        private double AddImportantNotice()
        {
            var list = new List<double>() { 17.1 };

            // Built the same way as the conclusion, one full-width cell, but filled with the
            // important notice text.
            var table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.table_width }, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);
            table.add_row();
            table.get_cell(1).text = results.WichtigerHinweis.RemoveHTMLTags();

            table.Draw(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            var oc = pdf.add_outline("Wichtiger Hinweis");

            return table.GetHeight();
        }

        /// <summary>
        /// The table has 11 columns: a narrow counter column of width 1.0, then five columns per
        /// variant. With a landscape table width W, each data column is (W − 1) / 10 wide. The
        /// local functions are handed to draw_with_pagebreak together with the month count, and
        /// that method decides when header, month rows, sum row and colouring run.
        /// </summary>
        private double AddMonthlyTable()
        {
            const int table_columns = 10;

            var width_first_row = 1.0;

            var columns = new List<double>();
            var column_width = (PdfConstants.table_width_quer - width_first_row) / (1.0 * table_columns);
            columns.Add(width_first_row);
            columns.AddRange(Enumerable.Repeat(column_width, table_columns).ToList());

            var table = new Finanzplaner.PdfSharp.TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), columns, new PdfSharp.Drawing.XPoint(PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), PdfConstants.table_width_quer, "Tabelle", false);
            table.isQuerformat = true;

            void AddHeaderRows()
            {
                table.add_row();

                // The title cell for variant 1 spans the counter column and its five columns, (W −
                // 1) / 2 + 1. Cell 7 takes the remaining (W − 1) / 2, covering variant 2's five
                // columns.
                table.get_cell(1).width = (PdfConstants.table_width_quer - width_first_row) / 2.0 + width_first_row;
                table.get_cell(1).text = "Variante 1 - Beitragsgarantie " + inputs.Berechnung1.Garantieniveau.toProzentString(true);

                table.get_cell(7).width = (PdfConstants.table_width_quer - width_first_row) / 2.0;
                table.get_cell(7).text = "Variante 2 - Beitragsgarantie " + inputs.Berechnung2.Garantieniveau.toProzentString(true);

                var titleCells = table.row.HAlign(Finanzplaner.PdfSharp.HAlignment.Center).Font(PdfConstants.not_so_small_font_bold).VAlign(Finanzplaner.PdfSharp.VAlignment.Top);

                int col = 1;

                table.add_row();
                table.get_cell(col++).text = "#";
                table.get_cell(col++).text = "Anteil Freie Anlage";
                table.get_cell(col++).text = "Anteil Garantie";
                table.get_cell(col++).text = "Entwicklung Freie Anlage";
                table.get_cell(col++).text = "Entwicklung Deckungsstock";
                // Column 6 is the last column of variant 1 and gets its own border setting. The
                // month rows repeat it, so the split between the variants runs through the whole
                // table.
                table.get_cell(col).borders(6);
                table.get_cell(col++).text = "Entwicklung Kapital Gesamt";

                table.get_cell(col++).text = "Anteil Freie Anlage";
                table.get_cell(col++).text = "Anteil Garantie";
                table.get_cell(col++).text = "Entwicklung Freie Anlage";
                table.get_cell(col++).text = "Entwicklung Deckungsstock";
                table.get_cell(col++).text = "Entwicklung Kapital Gesamt";

                var borderCells = table.row.Set_Border_TB();

                var headerCells = table.row.HAlign(Finanzplaner.PdfSharp.HAlignment.Right).Font(PdfConstants.not_so_small_font_bold).VAlign(Finanzplaner.PdfSharp.VAlignment.Top);
                var firstColumn = table.get_column(1).HAlign(Finanzplaner.PdfSharp.HAlignment.Center);
            }

            // index must be a valid position in results.Monate; the count passed to
            // draw_with_pagebreak sets the range.
            void AddMonthRow(int index)
            {
                var month = results.Monate[index];

                int col = 1;

                table.add_row();
                table.get_cell(col++).text = month.ID.ToString();
                table.get_cell(col++).text = month.Berechnung1.FreierAnteil.toEuroString();
                table.get_cell(col++).text = month.Berechnung1.BarwertSparrate.toEuroString();
                table.get_cell(col++).text = month.Berechnung1.KapitalFreieAnlage.toEuroString();
                table.get_cell(col++).text = month.Berechnung1.KapitalDeckungsstock.toEuroString();
                table.get_cell(col).borders(6);
                table.get_cell(col++).text = month.Berechnung1.KapitalGesamt.toEuroString();

                table.get_cell(col++).text = month.Berechnung2.FreierAnteil.toEuroString();
                table.get_cell(col++).text = month.Berechnung2.BarwertSparrate.toEuroString();
                table.get_cell(col++).text = month.Berechnung2.KapitalFreieAnlage.toEuroString();
                table.get_cell(col++).text = month.Berechnung2.KapitalDeckungsstock.toEuroString();
                table.get_cell(col++).text = month.Berechnung2.KapitalGesamt.toEuroString();

                // Even indices get the theme's stripe colour and odd ones white, so index 0, the
                // first month, is striped.
                var stripeColor = settings.Optionen.UseBlueTheme ? PdfConstants.oddRowColorBlueTheme : PdfConstants.oddRowColor;
                var rowColor = index % 2 == 0 ? stripeColor : PdfSharp.Drawing.XColors.White;

                table.row.BgColor(rowColor).HAlign(Finanzplaner.PdfSharp.HAlignment.Right).Font(PdfConstants.medium_normal_font);
                var firstColumn = table.get_column(1).HAlign(Finanzplaner.PdfSharp.HAlignment.Center);
            }

            // Only the share columns of each variant are summed. The development columns hold
            // balances over time, so their cells stay empty.
            void AddSumRow()
            {
                var fontOptions = new PdfSharp.Drawing.XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode);
                // Unicode encoding lets the ∑ sign, which lies outside single-byte encodings, be
                // written; the larger font applies only to that cell.
                var sumFont = new PdfSharp.Drawing.XFont("Arial", 9, PdfSharp.Drawing.XFontStyleEx.Bold, fontOptions);

                int col = 1;

                table.add_row();
                table.get_cell(col++).text = "∑";
                
                table.get_cell(col++).text = results.MonateSumme.Berechnung1.FreierAnteil.toEuroString();
                table.get_cell(col++).text = results.MonateSumme.Berechnung1.BarwertSparrate.toEuroString();

                table.get_cell(col++).text = "";
                table.get_cell(col++).text = "";
                table.get_cell(col++).text = "";

                table.get_cell(col++).text = results.MonateSumme.Berechnung2.FreierAnteil.toEuroString();
                table.get_cell(col++).text = results.MonateSumme.Berechnung2.BarwertSparrate.toEuroString();

                table.get_cell(col++).text = "";
                table.get_cell(col++).text = "";
                table.get_cell(col++).text = "";

                var borderCells = table.row.Set_Border_TB();
                var sumCells = table.row.Font(PdfConstants.bold_font).HAlign(Finanzplaner.PdfSharp.HAlignment.Right);
                var sumSignCell = table.get_cell(1).Font(sumFont).HAlign(Finanzplaner.PdfSharp.HAlignment.Center);
            }

            // The colouring step handed to draw_with_pagebreak, so negative values are marked
            // across all rows of the table.
            void ApplyRedNegatives()
            {
                pdf.RedIfNeg(table.all);
            }

            // The outline entry is added before drawing, unlike the other tables.
            var oc = pdf.add_outline("Tabelle");

            // Returns the height that draw_with_pagebreak reports, which BuildPdf adds to
            // currentY.
            return table.draw_with_pagebreak(AddHeaderRows, AddMonthRow, AddSumRow, ApplyRedNegatives, results.Monate.Count, pdf, currentY, Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen));
        }
    }
}
