/*
 * Lays out sections 2 to 9 of a retirement-planning PDF report as tables and charts, filled from
 * the shared customerResult, currentCase and investmentCalculator results. Each method anchors its
 * content at the shared currentY and returns the vertical space it takes, which lets a caller
 * measure a section before placing it. Drawing and outline bookmarks happen only when really_print
 * is true, so the same method can be called first to measure and then to print. When
 * isChartForWord is set, the two chart methods skip their tables and place only the chart and
 * legend, at narrower coordinates.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using FinanzplanerWPF.Common.Hilfsklassen;

using PdfSharp.Drawing;


namespace Finanzplaner.PDFGenerator
{
  public sealed partial class RuhestandsdisplayPrinter
  {
    /// <summary>
    /// Reads pdfWrapper's page number on each access, so it reflects any page the wrapper has added
    /// since the last read.
    /// </summary>
    int CurrentPage { get { return pdfWrapper.CurrPageNumber; } }

    /// <summary>
    /// Builds section 2: a one-cell explanation table, then a bar chart of yearly net income, taxes
    /// and social-security charges from retirement start to the last planned year. Returns the
    /// recorded table heights plus 5, the chart height. When isChartForWord is true, no table is
    /// built, both heights stay 0 and the result is 5.
    /// </summary>
    public double print_ruhestandsplanung_2(bool really_print, DrawingWrapper.OutlineContainer outline, bool isChartForWord = false)
    {
      // Both heights start at 0 so the Word-chart path, which skips the table, places the chart
      // directly at currentY.
      double nettieinnahmen_table_height = 0, kaufkraft_table_height = 0;

      if (!isChartForWord)
      {
        // Two columns of 12.5 and 4 under the section headline, anchored at the left border and
        // the current vertical position.
        var t_kaufkraft_nettoeinnahmen = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), 
          new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, 
          "2. bestehende Versorgungen", false);
        // Bookmarks are added only on the printing call, so a measuring call leaves the outline
        // unchanged.
        if (really_print)
          outline.Add(t_kaufkraft_nettoeinnahmen.headline, pdfWrapper.CurrPageNumber);
        t_kaufkraft_nettoeinnahmen.add_row();
        // The explanation fills a single cell stretched to the full table width, so it wraps
        // across both columns.
        var cell1 = t_kaufkraft_nettoeinnahmen.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.ErklaerungVersorgungsLuecke).Width(PdfConstants.table_width);
        // This height is taken before drawing and moves the chart down so it starts below the
        // table.
        nettieinnahmen_table_height += t_kaufkraft_nettoeinnahmen.GetHeight();
        t_kaufkraft_nettoeinnahmen.get_column(2).HAlign(HAlignment.right);

        if (really_print)
          t_kaufkraft_nettoeinnahmen.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
        // Measured again after Draw. The return value adds this height to the one above.
        kaufkraft_table_height = t_kaufkraft_nettoeinnahmen.GetHeight();
      }

      // Each series below gets one entry per year in the same order as the x labels, which keeps
      // bars, line points and year labels aligned.
      var barChartData_monatNetEinnahmen = new ChartData();
      var barline_nettoeinnahmen = new BarLine(XColors.Yellow, "Nettoeinnahmen");
      var barline_steuern = new BarLine(XColor.FromArgb(0, 0, 255), "Steuern");
      var barline_abgaben = new BarLine(XColor.FromArgb(252, 126, 0), "SV-Abgaben");
      var gewuenschte_kaufkraft = new Line(XColor.FromArgb(255, 0, 0), "gewünschter Bedarf", false);


      // Covers retirement years inclusively. If RentenbeginnJahr is later than LetztesJahr, the
      // loop does not run and the chart gets no bars.
      for (int jahr = customerResult.RentenbeginnJahr; jahr <= customerResult.LetztesJahr; ++jahr)
      {
        // Year index is an offset from the first planned year. For example, ErstesJahr 2024 and
        // jahr 2040 read entry 16. This assumes investmentCalculator's year list starts at
        // customerResult.ErstesJahr.
        var jahresergebnis = investmentCalculator.Ergebnis.Jahre[jahr - customerResult.ErstesJahr];
        barline_nettoeinnahmen.Add(new Bar(jahresergebnis.SummeNettoeinnahmenJahr));
        barline_steuern.Add(new Bar(jahresergebnis.SummeSteuernJahr));
        barline_abgaben.Add(new Bar(jahresergebnis.Sozialversicherungsabgaben));
        // The desired-need line is filled for every year, but it is added to the chart only when
        // the input flag below is set.
        gewuenschte_kaufkraft.Add(jahresergebnis.Kaufkraft_Inflationsbereinigt);
        barChartData_monatNetEinnahmen.AddXLabel(jahresergebnis.Jahr.ToString());
      }
      barChartData_monatNetEinnahmen.AddBarLine(barline_nettoeinnahmen);
      barChartData_monatNetEinnahmen.AddBarLine(barline_steuern);
      barChartData_monatNetEinnahmen.AddBarLine(barline_abgaben);
      if (currentCase.EingabenRuhestandsplanung.ZeigeGewuenschteKaufkraft)
        barChartData_monatNetEinnahmen.AddLine(gewuenschte_kaufkraft);

      // The chart is 5 units tall and starts right below the table. It spans x 3.8 to 18.5 in the
      // PDF, or 1.5 to 14.7 for the Word chart.
      var rect_chart_monatNetEinnahmen = new XRect(new XPoint(isChartForWord ? 1.5 : 3.8, nettieinnahmen_table_height + currentY), new XPoint(isChartForWord ? 14.7 : 18.5, nettieinnahmen_table_height + currentY + 5));
      // The legend is a thin strip 0.9 to 1.1 below the chart's bottom edge. It starts 2 left of
      // the chart and ends 7 short of its right edge.
      var rect_legend = new XRect(new XPoint(rect_chart_monatNetEinnahmen.Left - 2, rect_chart_monatNetEinnahmen.Bottom + 0.9), new XPoint(rect_chart_monatNetEinnahmen.Right - 7, rect_chart_monatNetEinnahmen.Bottom + 1.1));
      // Chart and legend are constructed on both calls but drawn only when printing.
      var bar_chart_monatNetEinnahmen = new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), rect_chart_monatNetEinnahmen, barChartData_monatNetEinnahmen, "Jahres-Nettoeinnahmen nach Steuern und SV");
      var legend_monatNetEinnamen = new Legend_NEU(settings, pdfWrapper.GetGFXLast(), rect_legend, barChartData_monatNetEinnahmen, 3, Legend_NEU.legend_style.normal);
      if (really_print)
      {
        bar_chart_monatNetEinnahmen.Draw();
        legend_monatNetEinnamen.Draw();
      }
      return nettieinnahmen_table_height + kaufkraft_table_height + 5;
    }


    /// <summary>
    /// Builds section 3: the supply-gap explanation, a line chart of desired monthly need against
    /// monthly net income, and a summary table for the current planning year placed left of the
    /// chart. Returns the gap table height plus 6.9, which covers the chart and legend block.
    /// </summary>
    private double PrintSupplyGapAndChart(bool really_print, DrawingWrapper.OutlineContainer outline, bool isChartForWord = false)
    {
      double table_versorgungsluecke_height = 0, table_netto_nach_soziales_height = 0;

      // Picks the result year matching the entered current year. For example, AktuellesJahr 2030
      // with ErstesJahr 2024 gives index 6. Indexes before the first year fall back to entry 0,
      // and indexes past the end of investmentCalculator's list fall back to the last entry of
      // customerResult.Jahre.
      int indexJahr = currentCase.EingabenRuhestandsplanung.AktuellesJahr - customerResult.ErstesJahr;
      GuenstigerpruefungErgebnisse jahresergebnis;
      if (indexJahr < 0) jahresergebnis = investmentCalculator.Ergebnis.Jahre[0];
      else if (indexJahr > (investmentCalculator.Ergebnis.Jahre.Count - 1)) jahresergebnis = customerResult.Jahre[customerResult.Jahre.Count - 1];
      else jahresergebnis = customerResult.Jahre[indexJahr];

      if (!isChartForWord)
      {
        var t_versorgungsluecke = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "3. Versorgungslücke", false);
        if (really_print)
          outline.Add(t_versorgungsluecke.headline, pdfWrapper.CurrPageNumber);
        t_versorgungsluecke.add_row();

        t_versorgungsluecke.get_cell(1).text = customerResult.ErgebnisRuhestandsplanung.ErklaerungVersorgungsLuecke2;

        // The optional hint becomes a second row. Its line breaks are replaced by spaces so the
        // text flows inside a single cell.
        if (jahresergebnis.ZeigeSummeBruttoMonatJahresanteilig == eVisibility.Visible)
        {
          t_versorgungsluecke.add_row();
          t_versorgungsluecke.get_cell(1).text = jahresergebnis.HinweisSummeBruttoMonatJahresanteilig.Replace("\r\n", " ");
        }
        // Taken before drawing. This height moves the chart down below the gap table.
        table_versorgungsluecke_height = t_versorgungsluecke.GetHeight();

        if (really_print)
          t_versorgungsluecke.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
        // Taken after drawing. It anchors the summary table directly beneath the gap table.
        table_netto_nach_soziales_height = t_versorgungsluecke.GetHeight();
      }

      var barChart_data_netto_nach_soziales = new ChartData();
      var erfordeliche_mtl_einnahme = new Line(XColors.Red, "gew. mtl. Bedarf", true);
      var mtl_nettoeinnahmen = new Line(XColors.Blue, "mtl. Nettoeinnahmen", false);

      // Each point supplies the desired need (Wert), the net income (Step1) and the x label. Both
      // lines therefore share the same label sequence.
      foreach (var item in this.GetPurchasingPowerPoints())
      {
        erfordeliche_mtl_einnahme.Add(item.Wert, false);
        mtl_nettoeinnahmen.Add(item.Step1, false);
        barChart_data_netto_nach_soziales.AddXLabel(item.Beschriftung);
      }

      barChart_data_netto_nach_soziales.AddLine(erfordeliche_mtl_einnahme);
      barChart_data_netto_nach_soziales.AddLine(mtl_nettoeinnahmen);
      barChart_data_netto_nach_soziales.draw_x_labels_direct_under_small_lines = true;
      barChart_data_netto_nach_soziales.headline_font = PdfConstants.not_so_small_font_bold;
      // Highlight position is the current year's distance from retirement start plus 1. For
      // example, AktuellesJahr 2037 with RentenbeginnJahr 2035 gives 3, while 2030 gives -4, which
      // the next line raises to 0.
      barChart_data_netto_nach_soziales._highlight_bar = currentCase.EingabenRuhestandsplanung.AktuellesJahr - investmentCalculator.Ergebnis.RentenbeginnJahr + 1;
      if (barChart_data_netto_nach_soziales._highlight_bar < 0) barChart_data_netto_nach_soziales._highlight_bar = 0;
      // The chart sits right of the summary table, from distance_border_left + 8.8 to 18.7, or 1.5
      // to 11 for Word. It is 5 units tall and starts below the gap table.
      var rect_LineChart = new XRect(new XPoint(isChartForWord ? 1.5 : (PdfConstants.distance_border_left + 1.1 + 7.7), currentY + table_versorgungsluecke_height), new XPoint(isChartForWord ? 11 : 18.7, currentY + table_versorgungsluecke_height + 5));
      // The legend starts 4 left of the chart and spans 0.8 to 1.3 below its bottom edge. The
      // legend bottom therefore ends 6.3 below the gap table, inside the 6.9 returned.
      var rect_legend = new XRect(new XPoint(rect_LineChart.Left - 4, rect_LineChart.Bottom + 0.8), new XPoint(rect_LineChart.Right - 3.3, rect_LineChart.Bottom + 1.3));

      var legend_for_line_chart = new Legend_NEU(settings, pdfWrapper.GetGFXLast(), rect_legend, barChart_data_netto_nach_soziales, 2, Legend_NEU.legend_style.normal, 1);
      var netto_nach_soziales_chart = new LineChartAlt(settings, pdfWrapper.GetGFXLast(), rect_LineChart, barChart_data_netto_nach_soziales, "gewünschter Bedarf vs. Nettoeinnahmen");
      if (!isChartForWord)
      {
        // Columns of 5 and 2.5 keep this table clear of the chart to its right. The empty title
        // means no headline, and the table adds no outline entry.
        var t_netto_nach_soziales = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 5, 2.5 }, new XPoint(PdfConstants.distance_border_left, currentY + table_netto_nach_soziales_height), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "");
        t_netto_nach_soziales.add_row();
        var cell = t_netto_nach_soziales.get_cell(1).Text("Jahr " + currentCase.EingabenRuhestandsplanung.AktuellesJahr.ToString()).Font(PdfConstants.medium_bold_font);

        // The rows read as a monthly calculation: gross income, minus tax, minus social-security
        // charges, plus other net items, gives the net balance.
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = "Bruttoeinkünfte monatlich";
        t_netto_nach_soziales.get_cell(2).text = jahresergebnis.SummeBruttoeinnahmenMonat.toEuroString();
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = "./. Gesamtsteuer";
        t_netto_nach_soziales.get_cell(2).text = jahresergebnis.SummeSteuernMonat.toEuroString();
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = "./. Sozialversicherungsbeiträge";
        t_netto_nach_soziales.get_cell(2).text = jahresergebnis.MonatsSVBelastung.toEuroString();
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = "+ weitere Nettoeinnahmen/-ausgaben";
        t_netto_nach_soziales.get_cell(2).text = jahresergebnis.SummeNettoeinnahmenAusgabenMonat.toEuroString();
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = "Netto-Saldo nach Einnahmen/Ausgaben";
        t_netto_nach_soziales.get_cell(2).text = jahresergebnis.SummeNettoSaldoMonat.toEuroString();
        // A capital-withdrawal row is added only when the result marks it visible. It then sits
        // between the net balance and the desired need.
        if (customerResult.ErgebnisRuhestandsplanung.ZeigeSubstanzentnahme == eVisibility.Visible)
        {
          t_netto_nach_soziales.add_row();
          t_netto_nach_soziales.get_cell(1).text = "+ Substanz-Entnahme aus Kapitalkonto";
          t_netto_nach_soziales.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.AktuellesJahrSubstanzentnahme.toEuroString();
        }
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = "./. gewünschter Bedarf";
        t_netto_nach_soziales.get_cell(2).text = jahresergebnis.MonatsGewuenschteKaufkraft2.toEuroString();
        // The last row shows the resulting gap for the current year, with label and amount both
        // taken from the result.
        t_netto_nach_soziales.add_row();
        t_netto_nach_soziales.get_cell(1).text = customerResult.ErgebnisRuhestandsplanung.AktuellesJahrBeschriftung;
        t_netto_nach_soziales.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.AktuellesJahrNettoluecke.toEuroString();
        // row refers to the most recently added row, so only the gap row turns red when its result
        // colour is not black.
        if (customerResult.ErgebnisRuhestandsplanung.AktuellesJahrFarbe != fpColors.Black)
          t_netto_nach_soziales.row.FgColor(XColors.Red);
        t_netto_nach_soziales.get_column(2).HAlign(HAlignment.right);

        // The light-yellow background is skipped under the blue theme.
        if (!settings.Optionen.UseBlueTheme)
          t_netto_nach_soziales.all.BgColor(XColors.LightYellow);
        // Applied to all cells after the fixed colours have been set.
        pdfWrapper.RedIfNeg(t_netto_nach_soziales.all);
        if (really_print)
          t_netto_nach_soziales.Draw();
      }
      // In Word mode only this chart and legend are drawn, with no tables.
      if (really_print)
      {
        netto_nach_soziales_chart.Draw();
        legend_for_line_chart.Draw();
      }
      // The summary table's height is not included. The returned 6.9 spans the chart (5) and its
      // legend, which ends at 6.3.
      return table_versorgungsluecke_height + 6.9;
    }


    /// <summary>
    /// Builds section 4: the assumed return on the capital account, the desired remaining capital
    /// and the requirement explanation. Returns the table height.
    /// </summary>
    private double PrintCapitalRequirement(bool really_print, DrawingWrapper.OutlineContainer outline)
    {
      var t_renten_kap = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "4. Kapitalbedarf", false);
      if (really_print)
        outline.Add(t_renten_kap.headline, pdfWrapper.CurrPageNumber);
      t_renten_kap.add_row();
      t_renten_kap.get_cell(1).text = "Angenommene Rendite Kapital-Konto";
      t_renten_kap.get_cell(2).text = currentCase.EingabenRuhestandsplanung.RenditeAuszahlungsphase.toProzentString(true);
      t_renten_kap.add_row();
      t_renten_kap.get_cell(1).text = "Gewünschtes Restkapital zum Ende der Planung";
      t_renten_kap.get_cell(2).text = currentCase.EingabenRuhestandsplanung.Restkapital.toEuroString();
      t_renten_kap.add_row();
      // The explanation cell spans the full table width, below the two value rows.
      var cell1 = t_renten_kap.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.ErklaerungBedarf).Width(PdfConstants.table_width);
      // Column 1 is left-aligned for labels and column 2 right-aligned for the amounts.
      t_renten_kap.get_column(1).HAlign(HAlignment.left);
      t_renten_kap.get_column(2).HAlign(HAlignment.right);

      if (really_print)
        t_renten_kap.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
      return t_renten_kap.GetHeight();
    }

    /// <summary>
    /// Builds section 5: a single full-width explanation of the capital available at retirement
    /// start. Returns the table height.
    /// </summary>
    private double PrintExistingCapital(bool really_print, DrawingWrapper.OutlineContainer outline)
    {
      var t_vorh_kapital = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "5. Vorhandenes Kapital zum Ruhestandsbeginn", false);
      if (really_print)
        outline.Add(t_vorh_kapital.headline, pdfWrapper.CurrPageNumber);
      t_vorh_kapital.add_row();
      var cell1 = t_vorh_kapital.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.ErklaerungVorhandenesKapital).Width(PdfConstants.table_width);
      t_vorh_kapital.get_column(1).HAlign(HAlignment.left);
      t_vorh_kapital.get_column(2).HAlign(HAlignment.right);

      if (really_print)
        t_vorh_kapital.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
      return t_vorh_kapital.GetHeight();
    }

    /// <summary>
    /// Builds section 6: the assumed accumulation return, the required lump sum in bold, and an
    /// explanation. Returns the table height.
    /// </summary>
    private double PrintRequiredLumpSum(bool really_print, DrawingWrapper.OutlineContainer outline)
    {
      var t_einmalanlage = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "6. Erforderliche Einmalanlage", false);
      if (really_print)
        outline.Add(t_einmalanlage.headline, pdfWrapper.CurrPageNumber);
      t_einmalanlage.add_row();
      t_einmalanlage.get_cell(1).text = "Die Rendite in der Ansparphase wird angenommen mit";
      t_einmalanlage.get_cell(2).text = currentCase.EingabenRuhestandsplanung.RenditeZieleinmalanlage.toProzentString(true);
      t_einmalanlage.add_row();
      t_einmalanlage.get_cell(1).text = "Erforderliche Einmalanlage";
      t_einmalanlage.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.ZielEinmalanlage.toEuroString();
      // Applies only to the row just added, the lump-sum amount.
      t_einmalanlage.row.Font(PdfConstants.bold_font);
      t_einmalanlage.add_row();
      // This explanation comes from investmentCalculator's result, while the other values in the
      // section come from customerResult and currentCase.
      var cell1 = t_einmalanlage.get_cell(1).Text(investmentCalculator.Ergebnis.ErgebnisRuhestandsplanung.ErklaerungErforderlicheEinmalanlage).Width(PdfConstants.table_width);
      t_einmalanlage.get_column(1).HAlign(HAlignment.left);
      t_einmalanlage.get_column(2).HAlign(HAlignment.right);

      if (really_print)
        t_einmalanlage.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
      return t_einmalanlage.GetHeight();
    }

    /// <summary>
    /// Builds section 7: the effect of an existing lump-sum investment as of today. The headline
    /// and explanation are always shown. Returns the table height.
    /// </summary>
    private double PrintNewLumpSumConsideration(bool really_print, DrawingWrapper.OutlineContainer outline)
    {
      var t_einmalanlage_heute = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "7. Berücksichtigung einer neuen Einmalanlage per heute", false);
      if (really_print)
        outline.Add(t_einmalanlage_heute.headline, pdfWrapper.CurrPageNumber);
      // With a zero lump sum, the amount and return rows are left out and only the explanation
      // remains.
      if (currentCase.EingabenRuhestandsplanung.GetEinmalanlage != 0)
      {
        t_einmalanlage_heute.add_row();
        t_einmalanlage_heute.get_cell(1).text = "Vorhandene Einmalanlage per heute";
        t_einmalanlage_heute.get_cell(2).text = currentCase.EingabenRuhestandsplanung.GetEinmalanlage.toEuroString();
        t_einmalanlage_heute.add_row();
        t_einmalanlage_heute.get_cell(1).text = "Anlagerendite der vorhandenen Einmalanlage";
        t_einmalanlage_heute.get_cell(2).text = currentCase.EingabenRuhestandsplanung.RenditeEinmalanlage.toProzentString(true);
      }
      t_einmalanlage_heute.add_row();
      var cell1 = t_einmalanlage_heute.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.ErklaerungVorhandeneEinmalanlage).Width(PdfConstants.table_width);
      t_einmalanlage_heute.get_column(1).HAlign(HAlignment.left);
      t_einmalanlage_heute.get_column(2).HAlign(HAlignment.right);

      if (really_print)
        t_einmalanlage_heute.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
      return t_einmalanlage_heute.GetHeight();
    }

    /// <summary>
    /// Builds section 8: the accumulation return, the required monthly savings rate in bold and an
    /// explanation. If a savings increase is configured, two extra rows appear before the final
    /// rate. Returns the table height.
    /// </summary>
    private double PrintRequiredSavingsRate(bool really_print, DrawingWrapper.OutlineContainer outline)
    {
      var t_sparrate = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "8. Ermittlung der erforderlichen mtl. Sparrate", false);
      if (really_print)
        outline.Add(t_sparrate.headline, pdfWrapper.CurrPageNumber);
      t_sparrate.add_row();
      t_sparrate.get_cell(1).text = "Rendite in der Ansparphase";
      t_sparrate.get_cell(2).text = currentCase.EingabenRuhestandsplanung.RenditeSparrate.toProzentString(true);

      // Both the increase rate and its interval must be nonzero. Then the table also shows the
      // rate without increase and the increase setting, for example "2 % / 3 Jahre".
      if (currentCase.EingabenRuhestandsplanung.GetAnsparDynamik != 0.0 && currentCase.EingabenRuhestandsplanung.AnsparDynamikIntervall != 0)
      {
        t_sparrate.add_row();
        t_sparrate.get_cell(1).text = "erforderliche mtl. Sparrate (ohne Dynamik)";
        t_sparrate.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.ErforderlicheZielsparrateOhneDynamik.toEuroString();
        t_sparrate.row.Font(PdfConstants.bold_font);
        t_sparrate.add_row();
        t_sparrate.get_cell(1).text = "Anspardynamik / alle x Jahre";
        t_sparrate.get_cell(2).text = currentCase.EingabenRuhestandsplanung.GetAnsparDynamik.toProzentString(true) + " / " + currentCase.EingabenRuhestandsplanung.AnsparDynamikIntervall.ToString() + " Jahre";
      }
      // The required rate row is always present. With an increase configured, it follows the rate
      // without increase.
      t_sparrate.add_row();
      t_sparrate.get_cell(1).text = "erforderliche mtl. Sparrate";
      t_sparrate.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.ErforderlicheZielsparrate.toEuroString();
      t_sparrate.row.Font(PdfConstants.bold_font);
      t_sparrate.add_row();
      var cell1 = t_sparrate.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.ErklaerungZielsparrate).Width(PdfConstants.table_width);
      t_sparrate.get_column(1).HAlign(HAlignment.left);
      t_sparrate.get_column(2).HAlign(HAlignment.right);

      if (really_print)
        t_sparrate.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
      return t_sparrate.GetHeight();
    }

    /// <summary>
    /// Builds section 9: the deferral period in months, the growth lost through it overall and per
    /// day (the daily figure in bold), and an explanation. Returns the table height.
    /// </summary>
    private double PrintCostOfDelay(bool really_print, DrawingWrapper.OutlineContainer outline)
    {
      var t_zeitwert = new TableNeu_NEU(Finanzplaner.FromInterop.Pdf.Common.cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>() { 12.5, 4 }, new XPoint(PdfConstants.distance_border_left, currentY), pdfWrapper.GetGFXLast(), PdfConstants.table_width, "9. Zeit verlieren bedeutet Geld verlieren, oder früher Beginn zahlt sich aus", false);
      if (really_print)
        outline.Add(t_zeitwert.headline, pdfWrapper.CurrPageNumber);
      t_zeitwert.add_row();
      t_zeitwert.get_cell(1).text = "Aufschub des Sparens um";
      t_zeitwert.get_cell(2).text = currentCase.EingabenRuhestandsplanung.AufschubinMonaten.ToString() + " Monate";
      t_zeitwert.add_row();
      t_zeitwert.get_cell(1).text = "entgangener Vermögenszuwachs";
      t_zeitwert.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.VerlustDurchAufschub.toEuroString();
      t_zeitwert.add_row();
      t_zeitwert.get_cell(1).text = "entgangener Vermögenszuwachs täglich";
      t_zeitwert.get_cell(2).text = customerResult.ErgebnisRuhestandsplanung.VerlustDurchAufschubTaeglich.toEuroString();
      // Bold applies only to the daily-loss row just added.
      t_zeitwert.row.Font(PdfConstants.bold_font);
      t_zeitwert.add_row();
      var cell1 = t_zeitwert.get_cell(1).Text(customerResult.ErgebnisRuhestandsplanung.TextFaktorZeit).Width(PdfConstants.table_width);
      t_zeitwert.get_column(1).HAlign(HAlignment.left);
      t_zeitwert.get_column(2).HAlign(HAlignment.right);

      if (really_print)
        t_zeitwert.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
      return t_zeitwert.GetHeight();
    }
  }
}
