/*
 * Prints the population pyramid and two time-series charts for the case's pyramid inputs. Render
 * recomputes first, then hands each chosen part to AddBlock as a function that takes a draw flag
 * and returns a height. It finishes with header, footer and cover page from the PDF wrapper.
 * Pyramide lays out a caption row and a chart row and, when drawing, paints the two-sided chart
 * into that row from the computed men and women series.
 */
using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.Data;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Finanzplaner.WPF.Rechner;
using PdfSharp.Drawing;

namespace Reports
{
    /// <summary>
    /// Report of the population pyramid (Bevölkerungspyramide): the pyramid of the chosen year and
    /// variant (men left, women right, in thousands per age, with the comparison year, surplus and
    /// age limits as chosen), the ratio of working age to pension age per year and the course of
    /// both groups, computed by Bevoelkerungspyramide as BevölkerungspyramideViewModel calls it.
    /// </summary>
    internal sealed class PopulationPyramidReport : PdfReportBase
    {
        private const string Titel = "Bevölkerungspyramide";

        /// <summary>
        /// Created together with the report. The constructor gives it the case's pyramid inputs,
        /// and Render runs the calculation.
        /// </summary>
        private readonly Bevoelkerungspyramide rechner = new Bevoelkerungspyramide();

        internal PopulationPyramidReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, Titel)
        {
            // Inputs are assigned here, but the calculation waits until Render.
            rechner.Eingaben = daten.Bevoelkerungspyramide;
        }

        internal DWrapper Render(bevölkerungspyramide_print_object printObject)
        {
            // Must run before the blocks, because Pyramide and both chart callbacks read
            // rechner.Ergebnisse.
            rechner.Berechnen();
            BevoelkerungspyramideErgebnisse e = rechner.Ergebnisse;

            EnsurePage();
            AddBlock(printObject.is_option_set(bevölkerungspyramide_print_object._print_pyramide), Pyramide);
            // Each chart's headline comes from the chart model's own title, and both charts pass
            // the label type undefined.
            AddBlock(printObject.is_option_set(bevölkerungspyramide_print_object._print_ver_str),
                     draw => Diagramm(e.ChartVerlauf.Headline.Title, e.ChartVerlauf, draw, eBarLabelType.undefined));
            AddBlock(printObject.is_option_set(bevölkerungspyramide_print_object._print_ent_ver_und_rent_str),
                     draw => Diagramm(e.ChartZeitreihe.Headline.Title, e.ChartZeitreihe, draw, eBarLabelType.undefined));

            HeaderFooterCoverInfo info = new HeaderFooterCoverInfo(printObject.is_option_set("Deckblatt"), printObject.is_option_set("Inhaltsverzeichnis"), Titel);
            // keine is passed because the pyramid is not tied to the customer or the partner.
            pdfWrapper.CreateHeaderFooterCoverpage(settings, customerCase, info, Assignment.keine);
            return pdfWrapper.getDrawingWrapper();
        }

        /// <summary>
        /// Returns the measured table height whether or not it draws. The chart itself is painted
        /// only on the drawing pass, inside the table's chart row.
        /// </summary>
        private double Pyramide(bool draw)
        {
            BevoelkerungsPyramideChartModel p = rechner.Ergebnisse.ChartPyramide;
            BevoelkerungspyramideEingaben ein = rechner.Eingaben;
            // When fixed values are shown, the headline adds the comparison year and its variant
            // after ", Linie:". Otherwise it names only the year of the chart model and the chosen
            // variant.
            string ueberschrift = Titel + " " + p.Jahr + " (Variante " + ein.Variante + ")"
                + (p.FixierteWerteDarstellen ? ", Linie: " + ein.JahrVergleich + " (Variante " + ein.VarianteVergleich + ")" : "");
            TableNeu_NEU table = Tabelle(ueberschrift, PdfConstants.table_width);
            table.add_row();
            table.get_cell(1).text = "Männer (links) und Frauen (rechts) je Altersjahr, in Tausend";
            table.add_row();
            // The second row is the chart row, 12 high, into which the chart is painted.
            table.row_height = 12;
            table.set_chart_row();
            // Zeichnen lays out the table and returns its height. The chart is painted after it,
            // so it lies on top of the drawn row.
            double hoehe = Zeichnen(table, draw);
            if (draw)
            {
                ChartData daten = new ChartData();
                // Men are added first and women second, matching the caption's left and right
                // order.
                daten.AddBarLine(Reihe(p.WerteMänner, XColors.SteelBlue, "Männer"));
                daten.AddBarLine(Reihe(p.WerteFrauen, XColors.IndianRed, "Frauen"));
                // The chart rectangle is the first chart row, inset by 0.5 on the left, right and
                // bottom and by 1.0 at the top.
                XRect zeile = table.get_chart_row_rect(0);
                BevölkerungsChartAlt chart = new BevölkerungsChartAlt(settings, pdfWrapper.GetGFXLast(),
                    new XRect(new XPoint(zeile.Left + 0.5, zeile.Top + 1.0), new XPoint(zeile.Right - 0.5, zeile.Bottom - 0.5)), daten, string.Empty)
                {
                    // The fixed comparison values, the surplus and the age-limit lines are taken
                    // from the computed model as they are set there.
                    FixierteWerteDarstellen = p.FixierteWerteDarstellen,
                    WerteMännerFixiert = p.WerteMännerFixiert,
                    WerteFrauenFixiert = p.WerteFrauenFixiert,
                    draw_überschuss = p.ÜberschussDarstellen,
                    draw_altersgrenzen = p.AltersGrenzlinien,
                    altersgrenzeA = p.AltersGrenzlinieA,
                    altersgrenzeB = p.AltersGrenzlinieB
                };
                chart.Draw();
            }
            return hoehe;
        }

        /// <summary>
        /// Adds one bar per value, in list order. An empty list yields an empty series.
        /// </summary>
        private static BarLine Reihe(List<double> werte, XColor farbe, string name)
        {
            BarLine reihe = new BarLine(farbe, name);
            foreach (double wert in werte)
                reihe.Add(new Bar(wert));
            return reihe;
        }
    }
}
