/*
 * Renders a Prämiensparen calculation into a PDF. The constructor runs the PraemienSparen
 * calculator once on the case's inputs and keeps its result. print then lays the chosen sections
 * out from top to bottom on portrait pages, with the shared cursor currentY carrying the position
 * from one section to the next. Inputs, chart and notice are first measured with draw false, a
 * page is added if they would cross the bottom margin, and then they are drawn. The year table and
 * the notes break pages themselves and return the new cursor. Header, footer and the optional
 * cover page are added last, once every content page exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.FromInterop.Pdf.Common;

using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

using Reports;

using static Finanzplaner.PDFGenerator.PrintHelpers;
using DrawingWrapper;

namespace Finanzplaner.PDFGenerator
{
    public sealed class PraemiensparenPrinter
    {
        private PraemienSparenEingaben inputs;
        internal PraemienSparenErgebnis Result;
        private PraemienSparen calculator;
        private Fall fall;
        /// <summary>
        /// Vertical cursor in page units. print resets it to the top margin, and so does every page
        /// break; each section starts at it and moves it down.
        /// </summary>
        private double currentY;
        /// <summary>
        /// Replaced by a new wrapper on every print call, so each call starts from a freshly
        /// prepared document.
        /// </summary>
        private cPDFWrapper_NEU_Derived pdf;
        private Einstellungen settings;

        public PraemiensparenPrinter(Daten daten, Einstellungen einstellungen)
        {
            this.settings = einstellungen;
            this.fall = daten.Fall;

            this.calculator = new PraemienSparen();

            this.inputs = daten.PraemienSparen;

            // Eingaben must be set before Berechen runs, and Result is read only afterwards, so
            // every later print uses the figures computed here at construction time.
            this.calculator.Eingaben = this.inputs;
            this.calculator.Berechen();

            this.Result = this.calculator.Ergebnis;
        }

        internal DWrapper PrintWithOptions(praemiensparen_print_object printObject)
        {
            // Each option name maps onto one flag of print; an option that is not set turns its
            // section off.
            bool deckblatt = printObject.is_option_set("Deckblatt");
            bool eingaben = printObject.is_option_set("Eingaben");
            bool tabelle = printObject.is_option_set("Tabelle");
            bool diagramm = printObject.is_option_set("Diagramm");
            bool notizen = printObject.is_option_set("Notizen");
            bool wichtigerHinweis = printObject.is_option_set("Wichtiger Hinweis");

            return this.print(deckblatt, eingaben, tabelle, diagramm, notizen, wichtigerHinweis);
        }

        public DWrapper print(bool deckblatt = true, bool eingaben = true, bool tabelle = true, bool diagramm = true, bool notizen = true, bool wichtigerHinweis = true)
        {
            this.currentY = PdfConstants.distance_border_top;

            this.pdf = new cPDFWrapper_NEU_Derived(settings.Optionen, getResourcesAssembly());

            this.pdf.PreparePDF("Beispielberatung AG", "Prämiensparen");

            this.pdf.AddPage();

            if (eingaben)
            {
                // Two-pass fit. DrawInputs(false) only builds the table and returns its height. If
                // the cursor plus that height passes page_height minus the bottom margin, the
                // inputs start on a new page. Example: cursor 20, height 6, limit 27 gives 26,
                // which fits; height 8 gives 28, which breaks.
                if (this.currentY + this.DrawInputs(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    this.pdf.AddPage();

                    this.currentY = PdfConstants.distance_border_top;
                }

                this.currentY += this.DrawInputs(true) + PdfConstants.distance_between_tables;
            }
            
            if (tabelle)
            {
                // Assigned rather than added: DrawTable breaks pages itself, and its return value
                // becomes the cursor below the table on whichever page it ended.
                this.currentY = this.DrawTable() + PdfConstants.distance_between_tables;
            }

            if (diagramm)
            {
                // DrawChart(false) returns the fixed height 8.0 without drawing anything, so the
                // fit check always reserves 8 units for the chart.
                if (this.currentY + this.DrawChart(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    this.pdf.AddPage();

                    this.currentY = PdfConstants.distance_border_top;
                }

                this.currentY += this.DrawChart(true) + PdfConstants.distance_between_tables;
            }

            if (wichtigerHinweis)
            {
                if (this.currentY + this.DrawImportantNote(false) > PdfConstants.page_height - PdfConstants.distance_border_bottom)
                {
                    this.pdf.AddPage();

                    this.currentY = PdfConstants.distance_border_top;
                }

                this.currentY += this.DrawImportantNote(true) + PdfConstants.distance_between_tables;
            }

            if (notizen && NotesTableLayout.HasText(inputs.Notizen))
            {
                // Notes are drawn with a neutral (keine) assignment, so the headline gets no customer or
                // partner suffix.
                pdf.add_outline("Notizen");

                // DrawNotes returns the cursor after the notes, which may lie on a later page.
                this.currentY = NotesTableLayout.DrawNotes(inputs.Notizen, this.currentY, this.pdf, this.settings, false, Assignment.keine, "Notizen", null);
            }

	    // Runs after all content pages are added; the deckblatt flag is only used in this step.
	    var headerFooterCoverInfo = new HeaderFooterCoverInfo(deckblatt, "Prämiensparen");
            this.pdf.CreateHeaderFooterCoverpage(settings, fall, headerFooterCoverInfo);

            return this.pdf.getDrawingWrapper();
        }

        private double DrawChart(bool draw)
        {
            if (!draw)
            {
                // The measuring pass gives a constant height; it matches the value returned after
                // drawing, so both passes agree.
                return 8.0;
            }

            ChartData chartDaten = new ChartData();

            // A single bar series in a fixed colour with an empty name.
            BarLine barLine = new BarLine(XColor.FromArgb(29, 29, 149), "");
            
            using (List<PraemienSparenJahr>.Enumerator enumerator = this.Result.Jahre.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PraemienSparenJahr praemienSparenJahr = enumerator.Current;
                    // One bar per calculated year with its Effektivzins, labelled with the year.
                    // Example: 10 entries in Jahre give 10 bars and 10 x labels.
                    barLine.Add(new Bar(praemienSparenJahr.Effektivzins, null, null));
                    chartDaten.AddXLabel(praemienSparenJahr.Jahr.ToString());
                }
            }
            chartDaten.AddBarLine(barLine);
            // The chart spans x from 3 to 19, and from the cursor down to 7 units below it, so 1
            // of the reserved 8 units stays as a gap.
            XRect xRect = new XRect(new XPoint(3.0, this.currentY), new XPoint(19.0, this.currentY + 8.0 - 1.0));
            BarChart_ALT barChart_ALT = new BarChart_ALT(this.settings, this.pdf.GetGFXLast(), xRect, chartDaten, "Entwicklung des Effektivzinses über die Laufzeit", false);
            // Set before Draw is called, asking for every x label to be drawn.
            chartDaten.force_drawing_every_label = true;
            barChart_ALT.Draw();

            return 8.0;
        }

        private double DrawTable()
        {
            XFont boldFont = new XFont("Arial", 7.0, XFontStyle.Bold);

            // Ten column widths, one for each header cell below; cells are addressed 1-based,
            // which is why spalte starts at 1.
            TableNeu_NEU tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                1.0,
                1.25,
                1.5,
                2.0,
                2.0,
                1.75,
                1.75,
                2.0,
                2.0,
                1.8
            }, new XPoint(PdfConstants.distance_border_left, this.currentY), this.pdf.GetGFXLast(), PdfConstants.table_width, "Tabelle", false);

	    pdf.add_outline(tabelle.headline);

	    // draw_with_pagebreak gets callbacks for the header row, for one data row per index, for
	    // the sum row, and a last one on all cells. It also gets the row count, the wrapper and
	    // the start Y, and its result becomes the cursor.
	    return tabelle.draw_with_pagebreak(() =>
	    {
                int spalte = 1;
                tabelle.add_row();
                tabelle.get_cell(spalte++).text = "Jahr";
                // \r\n breaks the header text over several lines inside the cell.
                tabelle.get_cell(spalte++).text = "Zins-\r\nsatz";
                tabelle.get_cell(spalte++).text = "Prämie\r\nauf\r\nSparrate";
                tabelle.get_cell(spalte++).text = "Kapital zum\r\nJahresbeginn";
                tabelle.get_cell(spalte++).text = "Summe Sparrate";
                tabelle.get_cell(spalte++).text = "Zinsen";
                tabelle.get_cell(spalte++).text = "Prämie";
                tabelle.get_cell(spalte++).text = "Steuern";
                tabelle.get_cell(spalte++).text = "Kapital am\r\nJahresende";
                tabelle.get_cell(spalte++).text = "Effektivzins\r\ngem.\r\n§6 PAngV";
                tabelle.row.Font(boldFont).VAlign(VAlignment.center).Font(PdfConstants.medium_bold_font);
                tabelle.row.HAlign(HAlignment.center).Set_Border_TB();
	    },
	    (i) =>
	    {
                // i runs over Result.Jahre from 0 to Count - 1, matching the count passed at the
                // end of the call.
                PraemienSparenJahr praemienSparenJahr = Result.Jahre[i];

                tabelle.add_row();
                int spalte = 1;
                tabelle.get_cell(spalte++).text = praemienSparenJahr.Jahr.ToString();
                tabelle.get_cell(spalte++).text = praemienSparenJahr.Zinssatz.toProzentString(eStringFormatZero.LEER);
                tabelle.get_cell(spalte++).text = praemienSparenJahr.BonusAufSparrate.toProzentString(eStringFormatZero.LEER);
                tabelle.get_cell(spalte++).text = praemienSparenJahr.KapitalZumJahresBeginn.toEuroString();
                tabelle.get_cell(spalte++).text = praemienSparenJahr.SummeSparrate.toEuroString();
                tabelle.get_cell(spalte++).text = praemienSparenJahr.Zinsen.toEuroString(eStringFormatZero.LEER);
                tabelle.get_cell(spalte++).text = praemienSparenJahr.Praemie.toEuroString(eStringFormatZero.LEER);
                tabelle.get_cell(spalte++).text = praemienSparenJahr.Steuern.toEuroString(eStringFormatZero.LEER);
                tabelle.get_cell(spalte++).text = praemienSparenJahr.KapitalAmJahresende.toEuroString();
                tabelle.get_cell(spalte++).text = praemienSparenJahr.Effektivzins.toProzentString3(eStringFormatZero.STANDARD);
                // Shades the rows with even indexes: i = 0, 2, 4 get the background and i = 1, 3
                // stay plain. The colour depends on UseBlueTheme.
                if (i % 2 == 0)
                {
                    tabelle.row.BgColor((!settings.Optionen.UseBlueTheme) ? PdfConstants.oddRowColor : PdfConstants.oddRowColorBlueTheme);
                }
                // The whole row is right-aligned first; then columns 1, 2, 3 and 10 (year, rate,
                // premium rate and effective rate) are set back to centre.
                tabelle.row.Font(PdfConstants.not_so_small_font).HAlign(HAlignment.right);
                tabelle.get_cell(1).h_alignment = HAlignment.center;
                tabelle.get_cell(2).h_alignment = HAlignment.center;
                tabelle.get_cell(3).h_alignment = HAlignment.center;
                tabelle.get_cell(10).h_alignment = HAlignment.center;
	    },
	    () =>
	    {
                int spalte = 1;
                tabelle.add_row();
                tabelle.get_cell(spalte++).text = "∑";
                tabelle.get_cell(spalte++).text = string.Empty;
                tabelle.get_cell(spalte++).text = string.Empty;
                // The capital column of the sum row shows inputs.Einmalanlage; the other figures
                // come from Result.SummeJahre.
                tabelle.get_cell(spalte++).text = this.inputs.Einmalanlage.toEuroString();
                tabelle.get_cell(spalte++).text = this.Result.SummeJahre.SummeSparrate.toEuroString();
                tabelle.get_cell(spalte++).text = this.Result.SummeJahre.Zinsen.toEuroString();
                tabelle.get_cell(spalte++).text = this.Result.SummeJahre.Praemie.toEuroString();
                tabelle.get_cell(spalte++).text = this.Result.SummeJahre.Steuern.toEuroString();
                tabelle.get_cell(spalte++).text = this.Result.SummeJahre.KapitalAmJahresende.toEuroString();
                tabelle.get_cell(spalte++).text = this.Result.SummeJahre.Effektivzins.toProzentString3(eStringFormatZero.STANDARD);
                tabelle.row.Font(PdfConstants.not_so_small_font_bold).HAlign(HAlignment.right).Set_Border_TB();
                tabelle.get_cell(1).h_alignment = HAlignment.center;
                tabelle.get_cell(10).h_alignment = HAlignment.center;
	    },
	    () =>
	    {
                // Runs after all rows exist and passes every cell of the table to RedIfNeg.
                pdf.RedIfNeg(tabelle.all);
	    }, this.Result.Jahre.Count, pdf, this.currentY, cPDFWrapper_NEU_Derived.GetDWrapperOptions(this.settings.Optionen));
        }

        private double DrawInputs(bool draw = true)
        {
            TableNeu_NEU tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double>
            {
                13.6,
                3.4
            }, new XPoint(PdfConstants.distance_border_left, this.currentY), this.pdf.GetGFXLast(), PdfConstants.table_width, "Eingaben", false);

            // Rows are added only for values that are set, so the table height varies from call to
            // call. The duration row and the Ablaufleistung row are always added, so the table has
            // at least two rows.
            if (this.inputs.Einmalanlage != 0.0)
            {
                tabelle.add_row();
                tabelle.get_cell(1).text = "Einmalanlage";
                tabelle.get_cell(2).text = this.inputs.Einmalanlage.toEuroString();
            }
            if (this.inputs.Sparrate != 0.0)
            {
                tabelle.add_row();
                tabelle.get_cell(1).text = "Sparrate / Zahlweise";
                tabelle.get_cell(2).text = this.inputs.Sparrate.toEuroString() + " / " + this.inputs.Zahlungsweise.Convert();
                // The Dynamik row needs both a nonzero rate and a nonzero interval, and it can
                // only appear under a nonzero Sparrate.
                if (this.inputs.SparrateDynamik != 0.0 && this.inputs.SparrateDynamikIntervall != 0)
                {
                    tabelle.add_row();
                    tabelle.get_cell(1).text = "Dynamik / Intervall";
                    tabelle.get_cell(2).text = this.inputs.SparrateDynamik.toProzentString() + " / alle " + this.inputs.SparrateDynamikIntervall.ToString() + " Jahre";
                }
            }
            tabelle.add_row();
            tabelle.get_cell(1).text = "Einzahlungs- / Berechnungsdauer";
            tabelle.get_cell(2).text = this.inputs.DauerEinzahlung.ToString() + " / " + this.inputs.DauerBerechnung.ToString();
            // Tax rows appear only if a tax type is chosen; Sparerfreibetrag is nested inside, so
            // it is hidden when no tax type is chosen.
            if (this.inputs.Steuerart != eSteuerart.Keine)
            {
                tabelle.add_row();
                tabelle.get_cell(1).text = "Steuern";
                tabelle.get_cell(2).text = this.inputs.Steuerart.Convert();
                tabelle.add_row();
                tabelle.get_cell(1).text = "Abgeltungssteuersatz";
                tabelle.get_cell(2).text = this.Result.Abgeltungssteuersatz.toProzentString();
                if (this.inputs.Sparerfreibetrag != 0.0)
                {
                    tabelle.add_row();
                    tabelle.get_cell(1).text = "Sparerfreibetrag";
                    tabelle.get_cell(2).text = this.inputs.Sparerfreibetrag.toEuroString();
                }
            }
            // Uses > 0 where the checks above use != 0, so a negative value also leaves this row
            // out.
            if (this.inputs.PraemieZumLaufzeitende > 0.0)
            {
                tabelle.add_row();
                tabelle.get_cell(1).text = "Prämie zum Laufzeitende / Schlussbonus";
                tabelle.get_cell(2).text = this.inputs.PraemieZumLaufzeitende.toProzentString();
            }
            tabelle.add_row();
            tabelle.get_cell(1).text = "Ablaufleistung";
            tabelle.get_cell(2).text = this.Result.Ablaufleistung.toEuroString();
            // row refers to the row added last, so only the Ablaufleistung row is bold.
            tabelle.row.Font(PdfConstants.bold_font);
            tabelle.get_column(2).HAlign(HAlignment.right);
            // The measuring pass builds the same table without adding an outline entry or drawing;
            // both passes start at the same currentY.
            if (draw)
            {
                this.pdf.add_outline("Eingaben");
                tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return tabelle.GetHeight(-1);
        }

        private double DrawImportantNote(bool draw = true)
        {
            var tabelle = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), new List<double> { PdfConstants.table_width }, new XPoint(PdfConstants.distance_border_left, this.currentY), this.pdf.GetGFXLast(), PdfConstants.table_width, "Wichtiger Hinweis", false);
            tabelle.add_row();
            // The notice text comes from the calculator's result and fills a single full-width
            // cell.
            tabelle.get_cell(1).text = this.calculator.Ergebnis.WichtigerHinweis;
            if (draw)
            {
                this.pdf.add_outline(tabelle.headline);
                tabelle.Draw(cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen), true);
            }
            return tabelle.GetHeight(-1);
        }
    }
}
