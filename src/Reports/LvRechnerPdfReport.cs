/*
 * Renders the "LV-Rechner" calculator result of one case as a PDF and returns the drawing wrapper.
 * The constructor creates the calculator and the PDF wrapper; Render then picks the customer or
 * partner, runs the calculation, and draws onto one portrait page. The page gets the input and
 * result tables, optional notes, a disclaimer, an optional yearly table, and last the header,
 * footer and cover page. The private methods share the `person`, `rechner` and `pdf` fields and
 * the vertical cursor `currentY`. So they only work after Render has set `person` and called
 * `Berechnen`, and in the order Render calls them.
 */
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.Rechner;
using DrawingWrapper;
using System;
using System.Collections.Generic;
using Finanzplaner.PDFGenerator;
using static Finanzplaner.PDFGenerator.PdfConstants;

namespace Reports
{
    /// <summary>
    /// Each instance owns one PDF wrapper, so one instance yields one document; Render adds a page
    /// and header/cover content each time it is called.
    /// </summary>
    internal sealed class LvRechnerPdfReport
    {
        /// <summary>
        /// Every table is drawn on the graphics of the wrapper's last page, which `GetGFXLast`
        /// returns.
        /// </summary>
        private cPDFWrapper_NEU_Derived pdf;
        /// <summary>
        /// Stays null until Render picks it, so DrawInputTables and the notes step must not run
        /// before that choice.
        /// </summary>
        private Finanzplaner.Kundenverwaltung.Erwachsener person;
        private Finanzplaner.Kundenverwaltung.Fall fall;
        private LVRechner rechner;
        /// <summary>
        /// Vertical drawing cursor. It is reset in Render, and each drawing step adds the height of
        /// what it drew; the input tables also add a 0.5 gap.
        /// </summary>
        private double currentY;
        private Einstellungen settings;

        /// <summary>
        /// The calculator is built here but gets its assignment and runs only in Render, so
        /// `rechner.Ergebnis` is not usable after construction alone.
        /// </summary>
        internal LvRechnerPdfReport(Daten daten, Einstellungen einstellungen)
        {
            settings = einstellungen;
            fall = daten.Fall;
            rechner = new LVRechner(fall);
            pdf = new cPDFWrapper_NEU_Derived(settings.Optionen, PrintHelpers.getResourcesAssembly());
            pdf.PreparePDF("Beispielfirma", "LV-Rechner");
        }

        internal DWrapper Render(lvrechner_print_object printObject)
        {
            // The three flags come from the print options: `f` asks for a cover page, `i` for the
            // yearly table, `p` for notes.
            bool f = printObject.is_option_set("Deckblatt");
            bool i = printObject.is_option_set("Tabelle");
            bool p = printObject.is_option_set("Notizen");
            // Any assignment other than Kunde, including `keine`, selects the partner's data.
            this.person = (fall.Zuordnungen.EinzelrechnerZuordnung != Assignment.Kunde) ? fall.Partner : fall.Kunde;
            // The assignment must be set before `Berechnen`, or the results would not match the
            // chosen person; every table below reads `rechner.Ergebnis` after this call.
            rechner.Zuordnung = fall.Zuordnungen.EinzelrechnerZuordnung;
            rechner.Berechnen();

            pdf.AddPage(PdfSharp.PageOrientation.Portrait);
            // A fresh page starts the cursor at the top margin; the input tables are drawn from
            // there.
            currentY = Finanzplaner.PDFGenerator.PdfConstants.distance_border_top;
            this.DrawInputTables();
            if (p)
            {
                // Notes are drawn only when the option is set and there is text. DrawNotes returns
                // the new cursor position, which replaces `currentY`.
                if (NotesTableLayout.HasText(person.LVRechnerEingaben.Notizen))
                {
                    currentY = NotesTableLayout.DrawNotes(person.LVRechnerEingaben.Notizen, currentY, pdf, settings, false, Assignment.keine, "Notizen", null);
                }
            }

            // The disclaimer is always drawn, right after the input tables or the notes, whatever
            // the options are.
            DrawDisclaimer();
            currentY += Finanzplaner.PDFGenerator.PdfConstants.distance_between_tables;
            if (i)
            {
                // The returned end position is not stored, because nothing else is drawn in the
                // body after this table.
                DrawYearlyTable(currentY, settings);
            }
            var c = new HeaderFooterCoverInfo(f, "LV-Rechner");
            // Runs after all body content is drawn; the flag `f` inside the cover info decides
            // whether a cover page is produced.
            pdf.CreateHeaderFooterCoverpage(settings, fall, c, fall.Zuordnungen.EinzelrechnerZuordnung);
            return pdf.getDrawingWrapper();
        }

        /// <summary>
        /// Builds one row per calculated year, with a header row and a sum row, and lets the table
        /// break across pages. It returns the position that `draw_with_pagebreak` reports.
        /// </summary>
        internal double DrawYearlyTable(double startY, Einstellungen tableSettings)
        {
            var table = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(tableSettings.Optionen), new List<double>
            {
                1d,
                2.4,
                1.9,
                3.4,
                2.4,
                2.4,
                2.4
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, startY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "Tabelle");
            // The delegates run as header, per-year row (called with the year index), sum row, and
            // final formatting. The row count passed is `Jahre.Count`, which bounds the index the
            // per-year delegate uses.
            double draw_with_pagebreak = table.draw_with_pagebreak(delegate
            {
                table.add_row();
                table.get_cell(1).text = "Jahr";
                table.get_cell(2).text = "Rate";
                table.get_cell(3).text = "Einzahlung / Auszahlung";
                table.get_cell(4).text = "Kapital Jahresanfang";
                table.get_cell(5).text = "Zinsen";
                table.get_cell(6).text = "Steuern";
                table.get_cell(7).text = "Kapital Jahresende";
                table.row.Font(Finanzplaner.PDFGenerator.PdfConstants.medium_bold_font).Set_Border_TB();
            }, delegate (int index)
            {
                // The index addresses the year list directly, so it must stay below
                // `rechner.Ergebnis.Jahre.Count`.
                KapitalberechnungJahr year = rechner.Ergebnis.Jahre[index];
                table.add_row();
                table.get_cell(1).text = year.Jahr.ToString("0");
                // Amounts use the `Empty` zero option, unlike the sum row, which uses the default
                // formatting.
                table.get_cell(2).text = year.Rate.toEuroString(eStringFormatZero.Empty);
                table.get_cell(3).text = year.Einzahlung.toEuroString(eStringFormatZero.Empty);
                table.get_cell(4).text = year.Kapital_Anfang.toEuroString(eStringFormatZero.Empty);
                table.get_cell(5).text = year.Zinsen.toEuroString(eStringFormatZero.Empty);
                table.get_cell(6).text = year.Steuern.toEuroString(eStringFormatZero.Empty);
                table.get_cell(7).text = year.Kapital_Ende.toEuroString(eStringFormatZero.Empty);
                PdfSharp.Drawing.XColor backColor = default(PdfSharp.Drawing.XColor);
                // Even indexes are shaded. Index 0, 2, 4 are the first, third and fifth data rows,
                // so every other row starts shaded; the other rows keep the default colour.
                if (index % 2 == 0)
                {
                    backColor = (!tableSettings.Optionen.UseBlueTheme) ? Finanzplaner.PDFGenerator.PdfConstants.oddRowColor : Finanzplaner.PDFGenerator.PdfConstants.oddRowColorBlueTheme;
                }
                // The colour is set on each cell of the row just added, not on the table as a
                // whole.
                table.row.ForEach(delegate (Cell cell)
                {
                    cell.bg_color = backColor;
                });
            }, delegate
            {
                // The sum row fills only payment, interest and tax; the start and end capital columns
                // stay empty because summing balances across years would be meaningless. The
                // payment total is placed in the payment column.
                table.add_row();
                // The sum symbol goes in the year column, where the year would stand in a data
                // row.
                table.get_cell(1).text = "∑";
                table.get_cell(3).text = rechner.Ergebnis.SummeJahre.Einzahlung.toEuroString();
                table.get_cell(5).text = rechner.Ergebnis.SummeJahre.Zinsen.toEuroString();
                table.get_cell(6).text = rechner.Ergebnis.SummeJahre.Steuern.toEuroString();
                table.row.Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font).Set_Border_TB();
            }, delegate
            {
                // Negatives are marked red across the table. Then every cell is right-aligned, and
                // only afterwards is the year column set back to left; reversing the two alignment
                // calls would leave the years right-aligned.
                pdf.RedIfNeg(table.all);
                table.all.HAlign(HAlignment.right);
                table.get_column(1).HAlign(HAlignment.left);
            }, rechner.Ergebnis.Jahre.Count, pdf, startY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(tableSettings.Optionen), 1, false, true, 50.0, null);
            return draw_with_pagebreak;
        }

        /// <summary>
        /// Draws four tables stacked downward: master data, insurance inputs, results and annuity
        /// notes. Each is drawn at once and moves `currentY` by its height plus 0.5, so the next
        /// table starts below it.
        /// </summary>
        private void DrawInputTables()
        {
            // Column 1 holds labels, column 2 values, column 3 is a 0.1 spacer, and column 4 holds
            // side remarks such as the age.
            var c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                9.0,
                5.0,
                0.1,
                4.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "Stammdaten");
            // Each table headline is also added to the PDF outline.
            pdf.add_outline(c.headline);
            c.add_row();
            c.get_cell(1).text = "Familienstand";
            c.get_cell(2).text = FamilienstandConverter.Convert(fall.Familienstand);
            c.add_row();
            c.get_cell(1).text = "Name";
            c.get_cell(2).text = person.Ergebnisse.VollerNameMitAnrede;
            c.add_row();
            c.get_cell(1).text = "Geburtsdatum";
            c.get_cell(2).text = person.Geburtsdatum.ToShortDateString();
            c.get_cell(4).text = "= " + person.Ergebnisse.Alter.ToShortString(false);
            c.add_row();
            c.get_cell(1).text = "Bundesland";
            c.get_cell(2).text = BundeslandConverter.Convert(person.Bundesland);
            c.add_row();
            c.get_cell(1).text = "Kirchensteuerpflichtig";
            c.get_cell(2).text = (person.Kirchensteuerpflichtig ? "Ja" : "Nein");
            // Alignment is set after all rows exist, so every value cell in column 2 is
            // right-aligned.
            c.get_column(2).HAlign(HAlignment.right);
            c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            currentY += c.GetHeight() + 0.5;
            c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                9.0,
                5.0,
                0.1,
                4.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "Versicherungsvorgaben");
            pdf.add_outline(c.headline);
            c.add_row();
            c.get_cell(1).text = "Versicherungsbeginn";
            c.get_cell(2).text = person.LVRechnerEingaben.Versicherungsbeginn.ToShortDateString();
            c.add_row();
            c.get_cell(1).text = "Alter zum Versicherungsbeginn (taggenau)";
            c.get_cell(2).text = rechner.Ergebnis.Alter_zum_Versicherungsbeginn.ToShortString(false);
            c.add_row();
            c.get_cell(1).text = "Ablaufalter";
            c.get_cell(2).text = person.LVRechnerEingaben.Ablaufalter.ToShortString(false);
            // Dynamics rows are nested inside the contribution check. A zero contribution hides
            // the dynamics rate even when one is set. With a contribution, the rate shows only if
            // both rate and interval are positive, and the duration only if it is non-zero.
            if (person.LVRechnerEingaben.Beitrag != 0.0)
            {
                c.add_row();
                c.get_cell(1).text = "Beitrag (Zahlweise)";
                c.get_cell(2).text = person.LVRechnerEingaben.Beitrag.toEuroString() + " (" + ZahlungsweiseConverterShortText.Convert(person.LVRechnerEingaben.Zahlungsweise) + ")";
                if (person.LVRechnerEingaben.Beitragsdynamik > 0.0 && person.LVRechnerEingaben.BeitragsdynamikIntervall > 0)
                {
                    c.add_row();
                    c.get_cell(1).text = "Dynamiksatz";
                    c.get_cell(2).text = person.LVRechnerEingaben.Beitragsdynamik.ToString("0.00") + "%";
                    // The interval is positive here, so FormatInterval gets 1 or more.
                    c.get_cell(4).text = FormatInterval(person.LVRechnerEingaben.BeitragsdynamikIntervall);
                    if (person.LVRechnerEingaben.DynamikDauer != 0)
                    {
                        c.add_row();
                        c.get_cell(1).text = "Dauer der Berücksichtigung der Dynamik (in Jahren)";
                        c.get_cell(2).text = person.LVRechnerEingaben.DynamikDauer.ToString("0");
                    }
                }
            }
            // A single premium is listed only when it is positive.
            if (person.LVRechnerEingaben.Einmalanlage > 0.0)
            {
                c.add_row();
                c.get_cell(1).text = "Einmalanlage";
                c.get_cell(2).text = person.LVRechnerEingaben.Einmalanlage.toEuroString();
            }
            c.add_row();
            c.get_cell(1).text = "Laufzeit ab Beginn";
            c.get_cell(2).text = rechner.Ergebnis.Laufzeit.ToShortString(false);
            // A zero payment duration means none was entered, and the row is left out; otherwise
            // the years get a "J" suffix, for example 12 becomes "12J".
            if (person.LVRechnerEingaben.Einzahlungsdauer != 0)
            {
                c.add_row();
                c.get_cell(1).text = "abweichende Einzahlungsdauer";
                c.get_cell(2).text = person.LVRechnerEingaben.Einzahlungsdauer.ToString("0") + "J";
            }
            c.add_row();
            c.get_cell(1).text = "Erwartete LV-Rendite nach Kosten";
            c.get_cell(2).text = person.LVRechnerEingaben.LV_Rendite_nach_Kosten.toProzentString();
            c.add_row();
            // The embedded line break splits the long label over two lines inside its cell.
            c.get_cell(1).text = "angenommenes zu versteuerndes\r\nEinkommen bei Vertragsablauf";
            c.get_cell(2).text = person.LVRechnerEingaben.zuVersteuerndesEinkommen.toEuroString();
            // The calculator's remark on the taxable income appears beside the value in the remark
            // column.
            c.get_cell(4).text = rechner.Ergebnis.HinweiszvE;
            c.get_column(2).HAlign(HAlignment.right);
            c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            currentY += c.GetHeight() + 0.5;
            // The results table has only label and value columns.
            c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                9.0,
                5.0
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "Ergebnisse");
            pdf.add_outline(c.headline);
            c.add_row();
            c.get_cell(1).text = "Eingezahlte Beiträge";
            c.get_cell(2).text = rechner.Ergebnis.EingezahlteBeitraege.toEuroString();
            c.add_row();
            c.get_cell(1).text = "Erwartete Ablaufleistung";
            c.get_cell(2).text = rechner.Ergebnis.ErwarteteAblaufleistung.toEuroString();
            c.add_row();
            // Both the label and the amount of the tax row come from the calculator result.
            c.get_cell(1).text = rechner.Ergebnis.Steuerart;
            c.get_cell(2).text = rechner.Ergebnis.Steuern.toEuroString();
            c.add_row();
            c.get_cell(1).text = rechner.Ergebnis.BeschriftungNettoauzahlung;
            c.get_cell(2).text = rechner.Ergebnis.NettoAuszahlung.toEuroString();
            // `row` is the row just added, so only the net payout row is bold.
            c.row.Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font_10);
            // The three inflation rows appear only when an inflation rate above zero was entered.
            if (person.LVRechnerEingaben.Inflationsrate > 0.0)
            {
                c.add_row();
                c.get_cell(1).text = "Inflationsrate";
                c.get_cell(2).text = person.LVRechnerEingaben.Inflationsrate.toProzentString();
                c.add_row();
                c.get_cell(1).text = "Kaufkraft nach Inflation";
                c.get_cell(2).text = rechner.Ergebnis.NettoAuszahlung_Nach_Inflation.toEuroString();
                c.add_row();
                c.get_cell(1).text = "Nettorendite nach Inflation";
                // The net return after inflation is shown with three decimals, for example 1.2345
                // becomes "1.235%".
                c.get_cell(2).text = rechner.Ergebnis.NettoRendite_nach_Inflation.ToString("0.000") + "%";
            }
            c.get_column(2).HAlign(HAlignment.right);
            // Red marking runs after all rows are added, so it covers the inflation rows too.
            pdf.RedIfNeg(c.all);
            c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            currentY += c.GetHeight() + 0.5;
            // A single full-width column holds the two free-text notes from the calculator.
            c = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                Finanzplaner.PDFGenerator.PdfConstants.table_width
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "Lebenslange Rente statt einmaliger Kapitalauszahlung");
            pdf.add_outline(c.headline);
            c.add_row();
            c.get_cell(1).text = rechner.Ergebnis.Hinweis1;
            c.add_row();
            // The second note is set in bold, unlike the first.
            c.get_cell(1).Text(rechner.Ergebnis.Hinweis2).Font(Finanzplaner.PDFGenerator.PdfConstants.bold_font);
            pdf.RedIfNeg(c.all);
            c.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            currentY += c.GetHeight() + 0.5;
        }

        /// <summary>
        /// Draws a small-font notice as a single full-width table. The cursor moves by the table
        /// height only, with no 0.5 gap; Render then adds the standard distance between tables.
        /// </summary>
        private void DrawDisclaimer()
        {
            var bot = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                Finanzplaner.PDFGenerator.PdfConstants.table_width
            }, new PdfSharp.Drawing.XPoint(Finanzplaner.PDFGenerator.PdfConstants.distance_border_left, currentY), pdf.GetGFXLast(), Finanzplaner.PDFGenerator.PdfConstants.table_width, "Wichtiger Hinweis");
            bot.add_row();
            bot.get_cell(1).Text("Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. Für Renditeangaben wird daher keine Gewähr übernommen. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratungen wenden Sie sich bitte an Ihren Steuerberater.")
                .Font(Finanzplaner.PDFGenerator.PdfConstants.small_font);
            bot.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            currentY += bot.GetHeight();
        }

        /// <summary>
        /// Turns a dynamics interval into wording: 1 gives "jedes Jahr", and 3 gives "alle 3
        /// Jahre".
        /// </summary>
        private string FormatInterval(int interval)
        {
            if (interval == 1)
            {
                return "jedes Jahr";
            }
            return "alle " + interval.ToString("0") + " Jahre";
        }
    }
}
