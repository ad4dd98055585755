/*
 * Builds the PDF report for the civil-servant pension calculator. It covers the customer and, when
 * "Kunde und Partner drucken" is set, a second pass for the partner. CreateReport decides who is
 * printed and runs a BeamtenPension calculation for that person. It then places each section that
 * the print object enables. Every Draw method is called twice: once with false to measure its
 * height against the space left on the page, then with true to draw at the shared yPos cursor. A
 * page is added between the two calls when needed. The cover page, header and footer are created
 * last, and the case's calculator assignment is then put back.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Ressourcen;
using Finanzplaner.Rechner;
using PdfSharp;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;

namespace Reports
{
    sealed partial class PensionReportBuilder
    {
        /// <summary>
        /// PDF wrapper created in the constructor. Every section draws on its last graphics
        /// context, and new pages are added to it.
        /// </summary>
        cPDFWrapper_NEU_Derived pdf;
        /// <summary>
        /// The case being printed. CreateReport temporarily changes its
        /// Zuordnungen.EinzelrechnerZuordnung and restores it before returning.
        /// </summary>
        Fall fall;
        /// <summary>
        /// Person whose data fills the current pass. It is switched to the partner between the two
        /// passes.
        /// </summary>
        Erwachsener person;
        /// <summary>
        /// Vertical drawing cursor on the current page, in the same units as the PdfConstants page
        /// measures. It is reset to distance_border_top on each new page, and each section's
        /// measured height is added to it.
        /// </summary>
        double yPos;
        /// <summary>
        /// Pension calculation shared by all Draw methods. It is recalculated when the pass
        /// switches to the partner.
        /// </summary>
        BeamtenPension pension;
        Einstellungen settings;
        /// <summary>
        /// Role of the person in the current pass, passed to PrintHelpers.getHeadline so section
        /// titles name that person.
        /// </summary>
        Assignment assignment;
        /// <summary>
        /// Copy of the "print customer and partner" option that stays fixed while the local
        /// variable in CreateReport is toggled by the loop. Headlines and the notes label depend on
        /// it.
        /// </summary>
        bool printBoth;

        /// <summary>
        /// Only sets up the document; no page is added here, so CreateReport must run before
        /// anything is drawn.
        /// </summary>
        internal PensionReportBuilder(Daten data, Einstellungen settings)
        {
            this.settings = settings;
            fall = data.Fall;

            // The wrapper gets the print options and the resource assembly from PrintHelpers,
            // which later calls read again through GetDWrapperOptions(settings.Optionen).
            pdf = new cPDFWrapper_NEU_Derived(this.settings.Optionen,
                                                   PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("Musterfirma AG", "Pensionsrechner");
        }

        /// <summary>
        /// Returns the finished drawing wrapper. Calling it changes
        /// fall.Zuordnungen.EinzelrechnerZuordnung during the run and sets it back to the saved
        /// value at the end.
        /// </summary>
        internal DWrapper CreateReport(pensionsrechner_print_object printObject)
        {
            // Saved so the calculator assignment can be restored after the report changes it for
            // each pass.
            Assignment previousAssignment = fall.Zuordnungen.EinzelrechnerZuordnung;

            bool both = printObject.is_option_set("Kunde und Partner drucken");
            // Kept in a field because the local variable is flipped by the loop condition, while
            // headlines need the original choice for the whole run.
            printBoth = both;

            if (both)
            {
                // With two or more persons the first pass always starts with the customer.
                // Otherwise the report falls back to whoever the calculator is currently assigned
                // to, the same as when the option is off.
                if (fall.AnzahlPersonen >= 2)
                {
                    assignment = Assignment.Kunde;
                    person = fall.Kunde;
                }
                else
                {
                    assignment = fall.Zuordnungen.EinzelrechnerZuordnung;
                    person = fall.GetPersonFromZuordnung(assignment);
                }
            }
            else
            {
                assignment = fall.Zuordnungen.EinzelrechnerZuordnung;
                person = fall.GetPersonFromZuordnung(assignment);
            }

            // The assignment is written into the case before the BeamtenPension is constructed
            // from it, so the calculation is built for the chosen person.
            fall.Zuordnungen.EinzelrechnerZuordnung = assignment;
            pension = new BeamtenPension(fall);
            pension.Person = fall.GetPersonFromZuordnung(assignment);
            // The first pass uses the person's own biometrics display mode. The partner pass below
            // uses eBerechnungsmodus.Alle instead.
            pension.Berechnen(person.SVAngaben.DarstellungRechnerBiometrie);

            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            // A fresh portrait page is opened, and the cursor starts at the top margin.
            yPos = PdfConstants.distance_border_top;

            // Runs once, or twice when both persons are printed. Master data and notes are printed
            // for everyone. The calculator, salary comparison, calculation notes and lifetime
            // income sections are printed only when the person's Berufsgruppe counts as Beamter.
            do
            {
                // Measuring pass. DrawMasterData(false) builds the table and returns its height
                // without drawing. If top plus height would pass the bottom margin, the section
                // starts on a new page.
                if (yPos + DrawMasterData(false) >
                               PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                    yPos = PdfConstants.distance_border_top;
                }

                // The same method is called again to draw. Its height plus the standard gap
                // between tables moves the cursor.
                yPos += DrawMasterData(true) + PdfConstants.distance_between_tables;

                if (BerufsgruppeConverter.isBeamter(person.Berufsgruppe))
                {
                    if (printObject.is_option_set("Pensions-Rechner für Beamte"))
                    {
                        if (yPos + DrawPensionCalculator(false) >
                               PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top;
                        }

                        yPos += DrawPensionCalculator(true) + PdfConstants.distance_between_tables;
                    }

                    if (printObject.is_option_set("Dienstbezüge vs. Ruhegehalt"))
                    {
                        if (yPos + DrawSalaryVsPension(false) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top;
                        }

                        yPos += DrawSalaryVsPension(true) + PdfConstants.distance_between_tables;
                    }

                    if (printObject.is_option_set("Berechnungshinweise"))
                    {
                        // One outline entry groups the three calculation notes. It is created with
                        // the current page number, and each note adds its own sub-entry with the
                        // page it is finally drawn on.
                        OutlineContainer oc = new OutlineContainer("Berechnungshinweise",
                                                     pdf.GetGFXLast(), pdf.CurrPageNumber);

                        if (yPos + this.DrawDisabilityPensionNote(false, oc) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top;
                        }

                        // Half a unit is taken off after the first two notes so they sit closer
                        // together. Only the last note adds the full gap between tables.
                        yPos += this.DrawDisabilityPensionNote(true, oc) - 0.5;

                        if (yPos + DrawAccidentPensionNote(false, oc) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top;
                        }

                        yPos += DrawAccidentPensionNote(true, oc) - 0.5;

                        if (yPos + DrawPensionNote(false, oc) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top;
                        }

                        yPos += DrawPensionNote(true, oc) + PdfConstants.distance_between_tables;
                    }

                    if (printObject.is_option_set("Lebensarbeitseinkommen"))
                    {
                        // The lifetime income block always starts on a new page, even if the
                        // cursor is near the top.
                        pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                        yPos = PdfConstants.distance_border_top;

                        if (yPos + DrawLifetimeIncomeTable(false) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top;
                        }

                        yPos += DrawLifetimeIncomeTable(true) + PdfConstants.distance_between_tables;

                        // An extra 0.8 gap is left above the comparison chart. After a page break
                        // the chart starts 1.3 below the top margin instead.
                        yPos += 0.8;
                        if (yPos + DrawLifetimeIncomeComparison(false) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top + 1.3;
                        }

                        yPos += DrawLifetimeIncomeComparison(true) + PdfConstants.distance_between_tables;
                        // Together with the 0.8 added next, the cursor ends up 0.1 higher than a
                        // plain table gap. For example, with the comparison's fixed 9.3 height the
                        // cursor moves by 9.3 + distance_between_tables - 0.1.
                        yPos -= 0.9;

                        yPos += 0.8;
                        if (yPos + DrawLifetimeIncomeChart(false) >
                              PdfConstants.page_height - PdfConstants.distance_border_bottom)
                        {
                            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                            yPos = PdfConstants.distance_border_top + 1.3;
                        }

                        yPos += DrawLifetimeIncomeChart(true) + PdfConstants.distance_between_tables;
                    }
                }

                // Notes are printed for any person, civil servant or not, and only when the notes
                // text for the pension calculator is not empty.
                if (printObject.is_option_set("Notizen"))
                {
                    if (NotesTableLayout.HasText(person.Rentenangaben.NotizenPensionsrechner))
                    {
                        // DrawNotes returns the new cursor position, so yPos is assigned rather
                        // than increased. The person's assignment is passed as a label only when
                        // both persons are printed; otherwise Assignment.keine is passed.
                        yPos = NotesTableLayout.DrawNotes(person.Rentenangaben.NotizenPensionsrechner, yPos, pdf,
                                  settings, false, printBoth ? assignment : Assignment.keine,
                                  "Notizen", null);
                    }
                }

                // Switches all shared state to the partner before the loop condition is checked,
                // so the next pass draws the partner's data with a freshly calculated pension.
                if (both)
                {
                    assignment = Assignment.Partner;
                    fall.Zuordnungen.EinzelrechnerZuordnung = Assignment.Partner;
                    pension.Person = fall.Partner;
                    pension.Berechnen(eBerechnungsmodus.Alle);
                    person = fall.Partner;
                }
            }
            while (!(both = !both) && (FamilienstandConverter.is2Personen(fall.Familienstand)));

            if (printObject.is_option_set("Wichtiger Hinweis"))
            {
                // Fit check for the important notice. The table gap is included in the measure,
                // but the notice is then drawn at the unchanged yPos.
                if (yPos + PdfConstants.distance_between_tables + DrawImportantNotice(false) >
                    PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    pdf.AddPage(PdfSharp.PageOrientation.Portrait);
                    yPos = PdfConstants.distance_border_top;
                }

                // The notice is the last section, so its returned height is not used and yPos is
                // not advanced.
                this.DrawImportantNotice(true);
            }

            // These two options are only read here. They are handed to the header/footer/cover
            // step through HeaderFooterCoverInfo.
            bool b_deckblatt = printObject.is_option_set("Deckblatt");
            bool b_amlv = printObject.is_option_set("Inhaltsverzeichnis");

            // A one-person case always gets Kunde for the cover, header and footer.
            // Otherwise, after the loop, both is true when the option was off or two passes ran.
            // Then the Beide assignment is used.
            if (fall.AnzahlPersonen == 1) assignment = Assignment.Kunde;
            else assignment = both ? Assignment.Beide :
                                     fall.Zuordnungen.EinzelrechnerZuordnung;

            HeaderFooterCoverInfo hfci = new HeaderFooterCoverInfo(b_deckblatt,
                                                       b_amlv, "Pensions-Rechner");
            // Runs after all content pages exist, using the assignment chosen just above to label
            // the cover page, header and footer.
            pdf.CreateHeaderFooterCoverpage(settings, fall, hfci, assignment);

            // Puts back the calculator assignment saved at the start, undoing the per-pass changes
            // made to the case.
            fall.Zuordnungen.EinzelrechnerZuordnung = previousAssignment;

            return pdf.getDrawingWrapper();
        }
        /// <summary>
        /// Draws the lifetime earnings bar chart for customer and partner, with legend and a spacer
        /// row for the bottom texts. When measuring and after drawing it reports 9.8, which covers
        /// the chart box height of 6.5, the legend below the box (from 1.6 to 2.6 under it) and
        /// the spacer.
        /// </summary>
        double DrawLifetimeIncomeChart(bool b = true)
        {
            // Measuring returns the fixed height at once, without building the chart.
            if (!b) return 9.8;

            ChartData cd = new ChartData();
            BarLine customerLine = new BarLine(XColors.LightGreen);
            BarLine partnerLine = new BarLine(XColors.Red);

            // The loop counts over the first bar sequence. The second sequence and the x-axis
            // labels are read with the same index, so they must have at least as many entries as
            // the first.
            for (int i = 0; i < pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[0].EntriesList.Count; i++)
            {
                customerLine.Add(new Bar(pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[0].EntriesList[i].Value,
                               pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[0].EntriesList[i].Value.toEuroString())
                {
                    BarTopText = pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[0].EntriesList[i].BarTopText,
                    BarBottomText = pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[0].EntriesList[i].BarBottomText
                });
                // A partner bar is added only when a second sequence exists. The partner line is
                // still added to the chart data below, even if it stays empty.
                if (pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences.Count > 1)
                {
                    partnerLine.Add(new Bar(pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[1].EntriesList[i].Value,
                               pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[1].EntriesList[i].Value.toEuroString())
                    {
                        BarTopText = pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[1].EntriesList[i].BarTopText,
                        BarBottomText = pension.Ergebnisse.DiagrammSchemaLAE_NEU.BarSequences[1].EntriesList[i].BarBottomText
                    });
                }
                cd.AddXLabel(pension.Ergebnisse.DiagrammSchemaLAE_NEU.XAxisSequence.EntriesList[i].Value);
            }

            cd.AddBarLine(customerLine);
            cd.AddBarLine(partnerLine);

            // Chart box from x 3.4 to 17.9 and 6.5 high below the cursor. The legend box starts at
            // the chart's left edge and ends 9 short of its right edge, so it is 14.5 - 9 = 5.5
            // wide and 1 high.
            XRect xr = new XRect(new XPoint(3.4, yPos), new XPoint(17.9, yPos + 6.5));
            XRect xrl = new XRect(new XPoint(xr.Left + 0, xr.Bottom + 1.6),
                                  new XPoint(xr.Right - 9, xr.Bottom + 2.6));
            Legend_NEU legend = new Legend_NEU(settings, pdf.GetGFXLast(), xrl, cd,
                                          legend_style: Legend_NEU.legend_style.normal);
            BuChartAlt bc = new BuChartAlt(settings, pdf.GetGFXLast(), xr, cd,
                       PrintHelpers.getHeadline("Lebensarbeitseinkommen", assignment, printBoth));
            bc.bu_model_neu =  pension.Ergebnisse.DiagrammSchemaLAE_NEU;
            // A one-column table placed 2.2 below the chart box, that is at yPos + 8.7. Its single
            // empty row reserves the space for the bar bottom texts.
            TableNeu_NEU tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(
                                    settings.Optionen), new List<double> { PdfConstants.table_width },
                                     new XPoint(PdfConstants.distance_border_left,
                                               yPos + xr.Height + 2.2),
                                     pdf.GetGFXLast(), PdfConstants.table_width);
            tabelle.add_row();    // extra fuer Beruecksichtigung der DIA-Bottomtexte.

            if (b)
            {
                bc.Draw();
                legend.Draw();
                tabelle.Draw();
            }

            return 9.8;
        }
        /// <summary>
        /// Draws the bar chart comparing net lifetime income with the summed incapacity pension,
        /// with one bar line per sequence of DiagrammSummeLAE. It uses the sequence's legend text
        /// and its background colour, or grey via ToXColorOrGray. Unlike the table sections, it
        /// reports a fixed height of 9.3 whether measuring or drawing.
        /// </summary>
        double DrawLifetimeIncomeComparison(bool b = true)
        {
            BarChartDescription bcd = pension.Ergebnisse.DiagrammSummeLAE;
            ChartData cd = new ChartData(bcd);

            foreach (BarSequence bs in bcd.BarSequences)
            {
                BarLine bl = new BarLine(BrushFactory.ToXColorOrGray(bs.DefaultBackgroundColorVerlauf), bs.BeschriftungLegende);
                // EntriesList.Reverse() changes the order of the entries inside the calculation
                // result itself, not only for this chart.
                bs.EntriesList.Reverse();
                foreach (BarEntry be in bs.EntriesList)
                {
                    bl.Add(new Bar(be.Value, be.TextinBalken));
                }
                cd.AddBarLine(bl);
            }

            foreach (XAxisTextEntry xLabel in bcd.XAxisSequence.EntriesList)
            {
                cd.AddXLabel(xLabel.Value);
            }

            // The chart box is 14.4 wide and 6.2 high. The legend band sits 1 to 2 below the box
            // and ends 7 short of its right edge.
            XRect xr = new XRect(new XPoint(3.4, yPos), new XPoint(17.8, yPos + 6.2));
            XRect xrl = new XRect(new XPoint(xr.Left + 0, xr.Bottom + 1),
                                  new XPoint(xr.Right - 7, xr.Bottom + 2));
            BarChart_ALT bc = new BarChart_ALT(settings, pdf.GetGFXLast(), xr, cd,
               PrintHelpers.getHeadline("Vergleich des Lebensarbeitseinkommen (Netto) mit der Summe Ruhegehalt bei Dienstunfähigkeit", assignment, printBoth));
            Legend_NEU legend = new Legend_NEU(settings, pdf.GetGFXLast(), xrl, cd,
                                          legend_style: Legend_NEU.legend_style.normal);

            if (b)
            {
                bc.Draw();
                legend.Draw();
            }

            return 9.3;
        }
        /// <summary>
        /// Table with the lifetime income figures. Its column widths are 9, 5.5, 0.1 and 3, with
        /// cells addressed from 1. The third column is only a thin spacer. The returned height
        /// comes from the filled table, so measuring and drawing give the same value.
        /// </summary>
        double DrawLifetimeIncomeTable(bool b = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(
                                 settings.Optionen), new List<double> { 9, 5.5, 0.1, 3 },
                                  new XPoint(PdfConstants.distance_border_left, yPos),
                                  pdf.GetGFXLast(), PdfConstants.table_width,
                                  PrintHelpers.getHeadline("Lebensarbeitseinkommen", assignment, printBoth));

            // The outline entry is added only on the drawing call, so measuring leaves no extra
            // entry in the outline.
            if (b) pdf.add_outline(t.headline);

            // The desired-retirement row appears only when a desired start is entered (more than
            // zero months). Column 4 is widened to 10 and shows the month without a leading zero,
            // for example "in 3.2040".
            if (person.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt != 0)
            {
                t.add_row();

                t.get_cell(1).text = "Gewünschte Pensionierung mit Alter, Monate";
                t.get_cell(2).text = person.Rentenangaben.GewuenschterRentenbeginn.ToShortString(false);
                t.get_cell(4).Width(10).text = "in " +
                    person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month.ToString() +
                    "." + person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year.ToString();
            }

            t.add_row();

            t.get_cell(1).text = "Angenommene Gehaltssteigerung p. a.";
            t.get_cell(2).text = person.Gehaltsangaben.Dynamik.toProzentString(true);

            t.add_row();

            t.get_cell(1).text = "Lebensarbeitseinkommen (Brutto)";
            t.get_cell(2).text = pension.Ergebnisse.Lebensarbeitseinkommen.toEuroString();

            t.add_row();

            t.get_cell(1).text = "Lebensarbeitseinkommen (Netto)";
            t.get_cell(2).text = pension.Ergebnisse.LebensarbeitseinkommenNetto.toEuroString();

            t.add_row();

            t.get_cell(1).text = "Summe der Ruhegehalt bei Dienstunfähigkeit";
            t.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeitSumme.toEuroString();
            // The value column is right-aligned and vertically centred. This is set after all rows
            // are added, so every row gets it.
            t.get_column(2).VAlign(VAlignment.center).HAlign(HAlignment.right);

            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
        /// <summary>
        /// Draws a one-row table whose single tall row holds a bar chart, followed by a four-column
        /// value table directly under the chart. Column 1 holds labels; columns 2 to 4 hold the
        /// values for incapacity, service accident and retirement. The returned height is the chart
        /// table plus the value table plus 0.7.
        /// </summary>
        double DrawSalaryVsPension(bool b = true)
        {
            string sHeadline = PrintHelpers.getHeadline("Dienstbezüge vs. Ruhegehalt", assignment, printBoth);
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                                        new List<double> { 2.2, 14.3 }, new XPoint(PdfConstants.distance_border_left,
                                               yPos), pdf.GetGFXLast(), PdfConstants.table_width, sHeadline);
            t.add_row();

            // An 8 high chart row. The chart inside is inset 1.5 from the left, 0.5 from the top
            // and 3.5 from the bottom, and the value table starts at the chart's bottom edge.
            t.row_height = 8;
            t.set_chart_row();
            ChartData cd = new ChartData(pension.Ergebnisse.DiagrammDaten, true,
                           eBarLabelType.EuroWithAutoTextTop, true);
            cd.use_big_label_font = true;
            cd.force_drawing_every_label = true;
            XRect xr3 = t.get_chart_row_rect(0);
            XRect xr = new XRect(new XPoint(xr3.Left + 1.5, xr3.Top + 0.5),
                                        new XPoint(xr3.Right, xr3.Bottom - 3.5));
            // Stretches the scale so the tallest bar reaches 1/1.1 of the axis, leaving room for
            // the text drawn above the bars.
            cd.adjust_highest_value_factor = 1.1;
            BarChart_ALT bc = new BarChart_ALT(settings, pdf.GetGFXLast(), xr, cd, sHeadline);

            if (b)
            {
                t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

                bc.Draw();
                // Here the outline entry is added after the table and chart are drawn, and only on
                // the drawing call.
                OutlineContainer oc = pdf.add_outline(sHeadline);
            }

            // The value table splits the chart width into four equal columns. For example, a chart
            // 15 wide gives four columns of 3.75 each.
            double width = xr.Width / 4;
            TableNeu_NEU tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(
                      settings.Optionen), new List<double> {width, width, width, width},
                                        new XPoint(xr.Left, xr.Bottom), pdf.GetGFXLast(),
                                                   PdfConstants.table_width_quer);
            tabelle.add_row();
            tabelle.row_height = 1.3;    // extra fuer Beruecksichtigung der DIA-Bottomtexte.

            // The brutto flag is read from fall.GetPersonFromZuordnung() called without an
            // argument, not from the person field. It chooses between a gross breakdown with taxes
            // and a net view where only the retirement column shows after-inflation values.
            if (fall.GetPersonFromZuordnung().SVAngaben.ZeigePensionsRechnerBrutto)
            {
                tabelle.add_row();

                tabelle.get_cell(1).text = "Pension";
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.BruttoRente.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.BruttoRente.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.BruttoRente.toEuroString();

                tabelle.add_row();

                tabelle.get_cell(1).text = "weitere Einnahmen";
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.BruttoWeitereEinnahmen.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.BruttoWeitereEinnahmen.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.BruttoWeitereEinnahmen.toEuroString();

                tabelle.add_row();

                tabelle.get_cell(1).text = "private Verträge";
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.BruttoPrivatVertraege.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.BruttoPrivatVertraege.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.BruttoPrivatVertraege.toEuroString();

                // The proposal row is shown only when at least one of the three scenarios has a
                // non-zero private cover proposal.
                if (pension.Ergebnisse.PensionDienstunfaehigkeit.PrivateAbsicherungVorschlag != 0 ||
                    pension.Ergebnisse.PensionDienstunfall.PrivateAbsicherungVorschlag != 0 ||
                    pension.Ergebnisse.PensionRuhestand.PrivateAbsicherungVorschlag != 0)
                {
                    tabelle.add_row();

                    tabelle.get_cell(1).text = "Vorschlage";
                    tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.PrivateAbsicherungVorschlag.toEuroString();
                    tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.PrivateAbsicherungVorschlag.toEuroString();
                    tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.PrivateAbsicherungVorschlag.toEuroString();
                }

                tabelle.add_row();

                tabelle.get_cell(1).text = "Steuern, SV" ;
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.SteuernGUI.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.SteuernGUI.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.SteuernGUI.toEuroString();

                tabelle.add_row();

                tabelle.get_cell(1).text = "Nettoeinnahmen";
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.Netto.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.Netto.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.Netto.toEuroString();

                // row refers to the row added last, so only the "Nettoeinnahmen" row is set in
                // bold.
                var c = tabelle.row.Font(PdfConstants.bold_font);
            }
            else
            {
                tabelle.add_row();
                tabelle.get_cell(1).text = pension.Ergebnisse.BeschriftungPensionInflation;
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.PensionNachSteuern.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.PensionNachSteuern.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.PensionNachInflation.toEuroString();

                tabelle.add_row();
                tabelle.get_cell(1).text = pension.Ergebnisse.BeschriftungWeitereEinnahmenInflation;
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.WeitereEinnahmen.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.WeitereEinnahmen.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.WeitereEinnahmenNachInflation.toEuroString();

                tabelle.add_row();
                tabelle.get_cell(1).text = pension.Ergebnisse.BeschriftungPrivateVertraegeInflation;
                tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.PrivateAbsicherung.toEuroString();
                tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.PrivateAbsicherung.toEuroString();
                tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.PrivateAbsicherungNachInflation.toEuroString();


                // As in the gross view, the proposal row appears only if any scenario has a
                // non-zero after-inflation proposal.
                if (pension.Ergebnisse.PensionDienstunfaehigkeit.PrivateAbsicherungVorschlagNachInflation != 0 ||
                    pension.Ergebnisse.PensionDienstunfall.PrivateAbsicherungVorschlagNachInflation != 0 ||
                    pension.Ergebnisse.PensionRuhestand.PrivateAbsicherungVorschlagNachInflation != 0)
                {
                    tabelle.add_row();

                    tabelle.get_cell(1).text = pension.Ergebnisse.BeschriftungVorschlaegeInflation;
                    tabelle.get_cell(2).text = pension.Ergebnisse.PensionDienstunfaehigkeit.PrivateAbsicherungVorschlagNachInflation.toEuroString();
                    tabelle.get_cell(3).text = pension.Ergebnisse.PensionDienstunfall.PrivateAbsicherungVorschlagNachInflation.toEuroString();
                    tabelle.get_cell(4).text = pension.Ergebnisse.PensionRuhestand.PrivateAbsicherungVorschlagNachInflation.toEuroString();
                }

                tabelle.add_row();

                tabelle.get_cell(1).text = "Lücke (-) / Überschuss (+)";
                Cell c1 = tabelle.get_cell(2).Text(pension.Ergebnisse.PensionDienstunfaehigkeit.VersorgungslueckeGUI.toEuroString());
                Cell c2 = tabelle.get_cell(3).Text(pension.Ergebnisse.PensionDienstunfall.VersorgungslueckeGUI.toEuroString());
                Cell c3 = tabelle.get_cell(4).Text(pension.Ergebnisse.PensionRuhestand.VersorgungslueckeNachInflationGUI.toEuroString());

                tabelle.row.Font(PdfConstants.bold_font);
            }

            // Negative amounts are marked red. Then borders, bottom alignment and right-aligned
            // value columns are set for the rows present so far. The inflation note row is added
            // only after these calls.
            pdf.RedIfNeg(tabelle.all);
            IEnumerable<Cell> l = tabelle.all.borders(5).VAlign(VAlignment.bottom);
            tabelle._draw_border = true;
            IEnumerable<Cell> col2 = tabelle.get_column(2).HAlign(HAlignment.right);
            IEnumerable<Cell> col3 = tabelle.get_column(3).HAlign(HAlignment.right);
            IEnumerable<Cell> col4 = tabelle.get_column(4).HAlign(HAlignment.right);

            if (pension.Ergebnisse.ZeigeHinweisInflation == eVisibility.Visible)
            {
                tabelle.add_row();
                // The note cell is widened to 12 so the text spans more than the first quarter
                // column.
                tabelle.get_cell(1).Width(12).text = pension.Ergebnisse.HinweisInflation;
            }

            if (b) tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            // The legend is placed from the value table's height, so it must be computed after all
            // rows are added. It is a 4 by 1 box starting 0.75 above the table's bottom.
            XRect r = new XRect(new XPoint(xr3.Left + 1.5, xr.Bottom + tabelle.GetHeight() - 0.75),
                                new XPoint(xr3.Left + 5.5, xr.Bottom + tabelle.GetHeight() + 0.25));
            Legend_NEU legend = new Legend_NEU(settings, pdf.GetGFXLast(), r, cd);
            if (b) legend.Draw();

            return t.GetHeight() + tabelle.GetHeight() + 0.7;
        }
        /// <summary>
        /// Master data table: marital status, name and birth date with age. Columns are 9, 5, 0.1
        /// and 3. The name row is skipped when the full name with salutation is empty. The height
        /// is taken from the filled table, so it covers any optional rows.
        /// </summary>
        double DrawMasterData(bool b = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(
                                   settings.Optionen), new List<double> { 9, 5, 0.1, 3 },
                                    new XPoint(PdfConstants.distance_border_left, yPos),
                                    pdf.GetGFXLast(), PdfConstants.table_width,
                                    PrintHelpers.getHeadline("Stammdaten", assignment, printBoth));

            if (b)
            {
                // The outline entry is created only when drawing, so the measuring call in the fit
                // check adds nothing to the outline.
                OutlineContainer oc2 = pdf.add_outline(t.headline);
            }

            t.add_row();
            t.get_cell(1).text = "Familienstand";
            t.get_cell(2).text = FamilienstandConverter.Convert(fall.Familienstand);

            if (!string.IsNullOrEmpty(person.Ergebnisse.VollerNameMitAnrede))
            {
                t.add_row();
                t.get_cell(1).text = "Name";
                t.get_cell(2).text = person.Ergebnisse.VollerNameMitAnrede;
            }

            t.add_row();
            t.get_cell(1).text = "Geburtsdatum";
            t.get_cell(2).text = person.Geburtsdatum.ToShortDateString();
            t.get_cell(4).text = "= " + person.Ergebnisse.Alter.Text;

            IEnumerable<Cell> col2 = t.get_column(2).HAlign(HAlignment.right);

            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
        /// <summary>
        /// Pension calculator table for a civil servant. It adds optional rows for each non-zero
        /// input and ends with gross and net pension. Column 2 holds values, column 4 holds notes
        /// in brackets such as age, grade or weekly hours. The result is the filled table's height.
        /// </summary>
        double DrawPensionCalculator(bool b = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(
                               settings.Optionen), new List<double> { 9, 5, 0.1, 4 },
                                new XPoint(PdfConstants.distance_border_left, yPos),
                                pdf.GetGFXLast(), PdfConstants.table_width,
                                PrintHelpers.getHeadline("Pensions-Rechner für Beamte",
                                                         assignment, printBoth));

            if (b) pdf.add_outline(t.headline);

            t.add_row();
            t.get_cell(1).text = "Gewünschte Pensionierung mit Alter";
            // With no desired retirement age entered, the regular retirement age is shown instead.
            // Column 4 still always shows the desired start date as MM.yyyy.
            if (person.Rentenangaben.GewuenschterRentenbeginn.MonateGesamt != 0)
            {
                t.get_cell(2).text = person.Rentenangaben.GewuenschterRentenbeginn.ToShortString(false);
            }
            else
            {
                t.get_cell(2).text = person.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.ToShortString(false);
            }
            t.get_cell(4).text = "in " + person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.ToString("MM.yyyy");

            // A gross salary of zero means the pay comes from the pay-scale tables. The row then
            // shows the table value with the pay grade, and the step when it is visible. Otherwise
            // the entered gross salary is shown.
            if (person.Gehaltsangaben.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen == 0)
            {
                t.add_row();

                if (person.Gehaltsangaben.Ergebnisse.ZeigeBesoldungsStufe == eVisibility.Visible)
                {
                    t.get_cell(1).text = "mtl. Bruttodienstbezüge heute (Besoldungsordnung / Gruppe / Stufe)";
                    t.get_cell(4).text = "(" + BesoldungsgruppenAllConverter.Convert(person.Gehaltsangaben.BesoldungsgruppeRuhestand) + " / Stufe " + person.Gehaltsangaben.Besoldungsstufe.ToString() + ")";
                }
                else
                {
                    t.get_cell(1).text = "mtl. Bruttodienstbezüge heute (Besoldungsordnung / Stufe)";
                    t.get_cell(4).text = "(" + BesoldungsgruppenAllConverter.Convert(person.Gehaltsangaben.BesoldungsgruppeRuhestand) + ")";
                }

                t.get_cell(2).text = pension.Ergebnisse.RuhegehaltfaehigesEinkommenTabelle.toEuroString();
            }
            else
            {
                t.add_row();
                t.get_cell(1).text = "mtl. Bruttodienstbezüge heute";
                t.get_cell(2).text = person.Gehaltsangaben.Ergebnisse.Bruttogehalt_ohne_Sonderzahlungen.toEuroString();
            }

            if (person.Gehaltsangaben.StellenAmtszulage != 0)
            {
                t.add_row();
                t.get_cell(1).text = "Amtszulage und ruhegehaltfähige Stellenzulage";
                t.get_cell(2).text = person.Gehaltsangaben.StellenAmtszulage.toEuroString();
            }

            t.add_row();
            t.get_cell(1).text = "Netto-Einkommen";
            t.get_cell(2).text = pension.Ergebnisse.NettoGehalt.toEuroString();

            if (pension.Ergebnisse.ZeigeNettoBedarf == eVisibility.Visible)
            {
                t.add_row();
                t.get_cell(1).text = "Nettobedarf (nach PKV)";
                t.get_cell(2).text = pension.Ergebnisse.NettoBedarf.toEuroString();
            }

            t.add_row();
            t.get_cell(1).text = "Diensteintritt in das Beamtenverhältnis";

            // The entry date is left blank when it is still the minimum date, but the age at entry
            // is written in column 4 in every case.
            if (person.Rentenangaben.Eintritt_in_das_Berufsleben.IsNotMinValue())
            {
                t.get_cell(2).text = person.Rentenangaben.Eintritt_in_das_Berufsleben.ToShortDateString();
            }

            t.get_cell(4).text = "= " + person.Rentenangaben.Ergebnisse.Alter_bei_Eintritt_in_das_Berufsleben.Text;

            if (person.Rentenangaben.Ausfallzeiten.MonateGesamt != 0)
            {
                t.add_row();
                t.get_cell(1).text = "bisherige Ausfallzeiten (Beurlaubung)";
                t.get_cell(2).text = person.Rentenangaben.Ausfallzeiten.ToShortString(false);
            }

            // Part-time rows need both a non-zero duration and non-zero weekly hours. With only
            // one of them set, no row is added.
            if (person.Rentenangaben.Teilzeit.MonateGesamt != 0)
            {
                if (person.Rentenangaben.TeilzeitWochenstunden != 0)
                {
                    t.add_row();
                    t.get_cell(1).text = "bisherige Teilzeit / Wochenstunden in Teilzeit";
                    t.get_cell(2).text = person.Rentenangaben.Teilzeit.ToShortString(false);
                    t.get_cell(4).text = "(" + person.Rentenangaben.TeilzeitWochenstunden.ToString("0.0") + " Wochenstd.)";
                }
            }

            if (person.Rentenangaben.AusfallzeitenGeplant.MonateGesamt != 0)
            {
                t.add_row();
                t.get_cell(1).text = "zukünftige Ausfallzeiten (geplant)";
                t.get_cell(2).text = person.Rentenangaben.AusfallzeitenGeplant.ToShortString(false);
            }

            if (person.Rentenangaben.TeilzeitGeplant.MonateGesamt != 0)
            {
                if (person.Rentenangaben.TeilzeitWochenstundenGeplant != 0)
                {
                    t.add_row();
                    t.get_cell(1).text = "zukünftige Teilzeit / Wochenstunden in Teilzeit";
                    t.get_cell(2).text = person.Rentenangaben.TeilzeitGeplant.ToShortString(false);
                    t.get_cell(4).text = "(" + person.Rentenangaben.TeilzeitWochenstundenGeplant.ToString("0.0") + " Wochenstd.)";
                }
            }

            t.add_row();

            t.get_cell(1).text = "berücksichtigte Dienstzeit";
            t.get_cell(2).text = pension.Ergebnisse.PensionRuhestand.Dienstzeit.ToShortString(false);

            t.add_row();

            t.get_cell(1).text = "Versorgungssatz zum Alter 65";
            t.get_cell(2).text = pension.Ergebnisse.PensionRuhestand.Versorgungssatz.toProzentString(true);

            if (pension.Ergebnisse.PensionRuhestand.ZeigeMinderungVersorgungssatz == eVisibility.Visible)
            {
                t.add_row();

                t.get_cell(1).text = "gekürzter Versorgungssatz" ;
                t.get_cell(2).text = pension.Ergebnisse.PensionRuhestand.VersorgungssatzNachMinderung.toProzentString(true);
            }

            if (person.Rentenangaben.Inflationsrate != 0)
            {
                t.add_row();

                t.get_cell(1).text = "geschätzte Teuerung bis Rentenbeginn";
                t.get_cell(2).text = person.Rentenangaben.Inflationsrate.toProzentString(true);
            }

            t.add_row();

            t.get_cell(1).text = "Letzte Stufe vor Pensionierung";

            if (person.Gehaltsangaben.Ergebnisse.ZeigeBesoldungsStufeRuhestand == eVisibility.Visible)
            {
                t.get_cell(4).text = "(" + BesoldungsgruppenAllConverter.Convert(person.Gehaltsangaben.BesoldungsgruppeRuhestand) +
                                           " / Stufe " + person.Gehaltsangaben.BesoldungsstufeRuhestand.ToString() + ")";
            }
            else
            {
                t.get_cell(4).text = "(" + BesoldungsgruppenAllConverter.Convert(person.Gehaltsangaben.BesoldungsgruppeRuhestand) + ")";
            }

            t.get_cell(2).text = pension.Ergebnisse.RuhegehaltfaehigesEinkommenTabelleRuhestand.toEuroString();

            if (person.Gehaltsangaben.Dynamik != 0)
            {
                t.add_row();

                t.get_cell(1).text = "Angenommene Gehaltssteigerung p. a.";
                t.get_cell(2).text = person.Gehaltsangaben.Dynamik.toProzentString(true);
            }

            // Empty row that separates the inputs from the results.
            t.add_row();

            t.add_row();
            t.get_cell(1).text = "Pension (Ruhegehalt) brutto";
            t.get_cell(2).text = pension.Ergebnisse.PensionRuhestand.Pension.toEuroString();
            // Only the gross pension row is bold, because row is the row just added.
            t.row.Font(PdfConstants.bold_font);

            if (pension.Ergebnisse.PensionRuhestand.ZeigeHinweisKeinAnspruch == eVisibility.Visible)
            {
                t.add_row();
                // The warning cell spans the full table width and is drawn in red and bold.
                t.get_cell(1).Font(PdfConstants.bold_font).FgColor(XColors.Red).Width(
                                   PdfConstants.table_width).text = "Es besteht kein Anspruch auf Ruhegehalt bei einer Dienstzeit unter 5 Jahren";
            }

            t.add_row();

            t.get_cell(1).text = "Pension (Ruhegehalt) netto";
            t.get_cell(2).text = pension.Ergebnisse.PensionRuhestand.PensionNachSteuern.toEuroString();

            // The after-inflation net pension row appears only with a non-zero inflation rate, and
            // its label repeats that rate.
            if (person.Rentenangaben.Inflationsrate != 0)
            {
                t.add_row();

                t.get_cell(1).text = "Pension (Ruhegehalt) netto nach Inflation (" + person.Rentenangaben.Inflationsrate.toProzentString(true) +
                                     " p. a.)";
                t.get_cell(2).text = pension.Ergebnisse.PensionRuhestand.PensionNachInflation.toEuroString();
            }

            // Right alignment is set after all rows exist, so it applies to every value in column
            // 2.
            t.get_column(2).HAlign(HAlignment.right);

            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
        /// <summary>
        /// Note on the pension for incapacity for service, the first of the three calculation
        /// notes. Like the two after it, it adds its outline entry only when drawing.
        /// </summary>
        double DrawDisabilityPensionNote(bool b, OutlineContainer oc)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                 new List<double> { PdfConstants.table_width },
                  new XPoint(PdfConstants.distance_border_left, yPos), pdf.GetGFXLast(), PdfConstants.table_width);

            if (b && oc != null) oc.Add("Ruhegehalt Dienstunfähigkeit", pdf.CurrPageNumber);
            t.add_row();
            t.get_cell(1).Font(PdfConstants.bold_font).text = "Ruhegehalt Dienstunfähigkeit";

            t.add_row();
            t.get_cell(1).Font(PdfConstants.medium_normal_font).text = StringHelper.RemoveHTMLTags(pension.Ergebnisse.HinweisBerechnungPensionDienstunfaehigkeit);

            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
        /// <summary>
        /// Second calculation note, for the pension after a service accident. It has the same
        /// layout as the note before it and also adds its outline entry only when drawing.
        /// </summary>
        double DrawAccidentPensionNote(bool b, OutlineContainer oc)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                 new List<double> { PdfConstants.table_width },
                  new XPoint(PdfConstants.distance_border_left, yPos), pdf.GetGFXLast(), PdfConstants.table_width);

            if (b && oc != null) oc.Add("Ruhegehalt Dienstunfall", pdf.CurrPageNumber);
            t.add_row();
            t.get_cell(1).Font(PdfConstants.bold_font).text = "Ruhegehalt Dienstunfall";

            t.add_row();
            t.get_cell(1).Font(PdfConstants.medium_normal_font).text = StringHelper.RemoveHTMLTags(pension.Ergebnisse.HinweisBerechnungPensionDienstunfall);

            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
        /// <summary>
        /// Third calculation note, for the regular retirement pension. The caller adds the full
        /// table gap after this one.
        /// </summary>
        double DrawPensionNote(bool b, OutlineContainer oc)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen),
                 new List<double> { PdfConstants.table_width },
                  new XPoint(PdfConstants.distance_border_left, yPos), pdf.GetGFXLast(), PdfConstants.table_width);

            if (b && oc != null) oc.Add("Ruhegehalt (Pension)", pdf.CurrPageNumber);

            t.add_row();
            t.get_cell(1).Font(PdfConstants.bold_font).text = "Ruhegehalt (Pension)";

            t.add_row();
            // The calculation result supplies this text with HTML tags, which are removed before
            // it is put in the cell.
            t.get_cell(1).Font(PdfConstants.medium_normal_font).text = StringHelper.RemoveHTMLTags(pension.Ergebnisse.HinweisBerechnungPension);

            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
        /// <summary>
        /// Important notice: a general text followed by three headed sections. Empty rows act as
        /// spacers between them. This table is built with the PDF wrapper itself and the draw flag,
        /// unlike the other tables, which get a graphics context.
        /// </summary>
        double DrawImportantNotice(bool b = true)
        {
            TableNeu_NEU t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(
                       settings.Optionen), new List<double> { PdfConstants.table_width },
                 new XPoint(PdfConstants.distance_border_left, yPos), pdf,
                 PdfConstants.table_width, "Wichtiger Hinweis", b);

            t.add_row();
            t.get_cell(1).text = pension.Ergebnisse.WichtigerHinweis;

            t.add_row();
            t.add_row();
            t.get_cell(1).Text("Hinweis zur Berechnung des Ruhegehalts bei Dienstunfähigkeit").Font(PdfConstants.bold_font);
            t.add_row();
            t.get_cell(1).text = pension.Ergebnisse.WichtigerHinweisDienstunfaehigkeit;

            t.add_row();
            t.add_row();
            t.get_cell(1).Text("Hinweis zur Berechnung des Ruhegehalts bei Dienstunfall").Font(PdfConstants.bold_font);
            t.add_row();
            t.get_cell(1).text = pension.Ergebnisse.WichtigerHinweisDienstunfall;

            t.add_row();
            t.add_row();
            // Each heading cell is set bold through the fluent Text(...).Font(...) chain, and the
            // body text follows in its own row.
            Cell c = t.get_cell(1).Text("Hinweis für Beamte auf Widerruf (Anwärter) und Beamte auf Probe").Font(PdfConstants.bold_font);
            t.add_row();
            t.get_cell(1).text = pension.Ergebnisse.WichtigerHinweisBeamteAufProbe;

            // The height is returned for the caller's fit check, which adds the table gap to it.
            if (b) t.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);

            return t.GetHeight();
        }
    }
}
