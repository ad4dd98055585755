using System.Collections.Generic;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using Finanzplaner.Allgemein.Charts;

namespace Reports
{
    /// <summary>
    /// The plain report of a single calculator: its inputs and results as tables, one below the
    /// other on portrait pages, long yearly tables broken over pages, then header, footer and the
    /// optional cover page. The derived report computes with the calculator's engine and hands
    /// the rows in as text.
    /// </summary>
    internal abstract class RechnerTabellenReport : PdfReportBase
    {
        private readonly string titel;

        protected RechnerTabellenReport(Daten daten, Einstellungen einstellungen, string titel)
            : base(daten, einstellungen, titel)
        {
            this.titel = titel;
        }

        private DWrapperOptions Optionen => cPDFWrapper_NEU_Derived.GetDWrapperOptions(settings.Optionen);

        /// <summary>
        /// A table under its headline (PdfReportBase.Tabelle, drawn by Zeichnen), moved to a new
        /// page when it does not fit below the last one. With kopfzeile the first row is the bold column head. With betraege every column
        /// but the first is right-aligned; without, all columns stay left-aligned (text columns).
        /// </summary>
        protected void Tabelle(string headline, IList<double> breiten, IList<string[]> zeilen, bool kopfzeile = false, bool betraege = true)
        {
            AddBlock(true, draw =>
            {
                TableNeu_NEU t = Tabelle(headline, breiten.ToArray());
                for (int i = 0; i < zeilen.Count; i++)
                {
                    t.add_row();
                    for (int j = 0; j < zeilen[i].Length; j++)
                        t.get_cell(j + 1).text = zeilen[i][j];
                    if (i == 0 && kopfzeile)
                        t.row.Font(PdfConstants.bold_font);
                }
                return Zeichnen(t, draw, betraege ? 2 : breiten.Count + 1);
            });
        }

        /// <summary>
        /// A table of label and value rows over the full width; rows without a label are left out.
        /// </summary>
        protected void Werte(string headline, IEnumerable<string[]> zeilen)
        {
            Tabelle(headline, new List<double> { 10.5, 6.0 }, zeilen.Where(z => z[0] != null).ToList());
        }

        /// <summary>
        /// A text under its headline (conclusion, notice, notes); nothing when the text is empty.
        /// </summary>
        protected void Text(string headline, string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return;
            Tabelle(headline, new List<double> { 16.5 }, new List<string[]> { new[] { text } });
        }

        /// <summary>
        /// A yearly table of any length: the column head, one row a year and the sum row (when
        /// given), continued on new pages with the head repeated.
        /// </summary>
        protected void Jahrestabelle(string headline, IList<double> breiten, string[] kopf, IList<string[]> zeilen, string[] summe)
        {
            EnsurePage();
            TableNeu_NEU t = Tabelle(headline, breiten.ToArray());
            pdfWrapper.add_outline(headline);
            System.Action<string[], bool> zeile = (werte, fett) =>
            {
                t.add_row();
                for (int j = 0; j < werte.Length; j++)
                    t.get_cell(j + 1).text = werte[j];
                if (fett)
                    t.row.Font(PdfConstants.medium_bold_font).Set_Border_TB();
            };
            currentY = t.draw_with_pagebreak(
                () => zeile(kopf, true),
                i => zeile(zeilen[i], false),
                () => { if (summe != null) zeile(summe, true); },
                () =>
                {
                    t.all.HAlign(HAlignment.right);
                    t.get_column(1).HAlign(HAlignment.left);
                },
                zeilen.Count, pdfWrapper, currentY, Optionen) + PdfConstants.distance_between_tables;
        }

        /// <summary>
        /// A chart of the calculator's chart description under its headline, 8 cm high, with its
        /// legend: bars, or with linien lines; nothing when the calculator made no chart.
        /// </summary>
        protected void Diagramm(string headline, BarChartDescription beschreibung, bool linien = false)
        {
            if (beschreibung == null)
                return;
            AddBlock(true, draw =>
            {
                if (!draw)
                    return 10.5;
                pdfWrapper.add_outline(headline);
                pdfWrapper.GetGFXLast().DrawTextWrapper(headline, PdfConstants.headline_2_font, new XSolidBrush(XColors.Black), XParagraphAlignment.Left,
                    XStringFormats.TopLeft, PdfConstants.distance_border_left, currentY, PdfConstants.table_width, 0.8);
                ChartData daten = new ChartData(beschreibung, true);
                XRect flaeche = new XRect(new XPoint(PdfConstants.distance_border_left + 1.2, currentY + 1.0), new XPoint(PdfConstants.distance_border_left + PdfConstants.table_width, currentY + 9.0));
                if (linien)
                    new LineChartAlt(settings, pdfWrapper.GetGFXLast(), flaeche, daten, string.Empty, true, 0).Draw();
                else
                    new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), flaeche, daten, string.Empty, true).Draw();
                new Legend_NEU(settings, pdfWrapper.GetGFXLast(), new XRect(new XPoint(flaeche.Left, flaeche.Bottom + 0.6), new XPoint(flaeche.Right, flaeche.Bottom + 1.5)), daten, 3).Draw();
                return 10.5;
            });
        }

        /// <summary>
        /// A chart of the series (name and one value per x label) with its legend beside it, 14 wide
        /// and 6 high, as the table calculators' reports print it.
        /// </summary>
        protected void Diagramm(string headline, IEnumerable<string> beschriftungen, IEnumerable<KeyValuePair<string, IEnumerable<double>>> reihen)
        {
            XColor[] farben = { XColors.Blue, XColors.Black, XColors.Gray, XColors.Orange, XColors.Green, XColors.Red };
            ChartData daten = new ChartData();
            int nummer = 0;
            foreach (KeyValuePair<string, IEnumerable<double>> reihe in reihen)
            {
                Line linie = new Line(farben[nummer++ % farben.Length], reihe.Key, false);
                foreach (double wert in reihe.Value)
                    linie.Add(wert, false);
                daten.AddLine(linie);
            }
            foreach (string beschriftung in beschriftungen)
                daten.AddXLabel(beschriftung);
            AddBlock(true, draw =>
            {
                if (draw)
                {
                    pdfWrapper.add_outline(headline);
                    XRect rechteck = new XRect(new XPoint(3, currentY), new XPoint(17, currentY + 6));
                    new BarChart_ALT(settings, pdfWrapper.GetGFXLast(), rechteck, daten, headline).Draw();
                    new VLegend(pdfWrapper.GetGFXLast(), new XPoint(rechteck.Right + 0.5, rechteck.Top), 4.4, daten, settings).Draw(true);
                }
                return 7;
            });
        }

        /// <summary>
        /// The section "Personendaten / Analysedaten" under its headline, as the Riester report
        /// prints it: the persons, occupation, health insurance, gross income and pension dates.
        /// </summary>
        protected void Personendaten(string headline)
        {
            AddBlock(true, draw =>
            {
                PersonendatenPrinterHelper helper = new PersonendatenPrinterHelper(settings, customerCase, pdfWrapper, currentY);
                helper.InitTable(headline, draw);
                helper.PrintAnalyseAngabenUndHaushaltsverantwortliche();
                helper.PrintAngabenBerufFinanzenHeadline();
                helper.PrintAngabenBerufFinanzenBundeslandArbeitsstaette();
                helper.PrintAngabenBerufFinanzenKrankenversicherung();
                helper.PrintAngabenBerufFinanzenMonatlichesBrutto();
                helper.PrintRentenangaben();
                if (draw)
                    helper.tabelle.Draw(Optionen, true);
                return helper.tabelle.GetHeight();
            });
        }

        /// <summary>
        /// Header, footer and (with deckblatt) the cover page for the person in zuordnung, added
        /// after all content pages; the finished document.
        /// </summary>
        protected DWrapper Abschliessen(bool deckblatt, bool inhaltsverzeichnis, Assignment zuordnung)
        {
            EnsurePage();
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, new HeaderFooterCoverInfo(deckblatt, inhaltsverzeichnis, titel), zuordnung);
            return pdfWrapper.getDrawingWrapper();
        }

        /// <summary>
        /// Header, footer and the cover page titled deckblattTitel (and table of contents) as the
        /// print object asks for them, for no person; the print object gets its default file name
        /// where it has none. The finished document.
        /// </summary>
        protected DWrapper Abschliessen(print_object po, string deckblattTitel)
        {
            if (po.Filename == null)
                po.Filename = po.DefaultFilename;
            EnsurePage();
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, new HeaderFooterCoverInfo(po.is_option_set(print_object._print_deckblatt_str),
                po.is_option_set(print_object._print_inhaltsverzeichnis_str), deckblattTitel), Assignment.keine);
            return pdfWrapper.getDrawingWrapper();
        }
    }
}
