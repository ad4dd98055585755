/*
 * Draws a three-tier box diagram into the base chart's drawing area: one centred top box, a row of
 * middle boxes (one per entry in the model's Saeulen), and one or two small boxes under each
 * middle box, joined by connector lines. Labels can sit across the lower connectors. After
 * construction the caller invokes Draw. Draw computes the layout in virtual coordinates, switching
 * the area's virtual width between stages, and fills boxes through DrawKasten. The DrawTitle
 * overloads convert each virtual rectangle into real page coordinates and lay out text with
 * TableNeu_NEU tables.
 */
using Finanzplaner.Data;
using Finanzplaner.FromInterop.Pdf.Common;
using Finanzplaner.PdfSharp;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using PdfSharp.Drawing;
using System;
using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Rechner.Data;
using DrawingWrapper;
using System.Drawing;
using System.Windows.Media;
using PdfSharp;
using System.Windows;
using System.Windows.Controls;
using Reports;



namespace Finanzplaner.FromInterop.Pdf.Charts
{
    public sealed class VollmachtenChart : ChartBase_ALT
    {
        /// <summary>
        /// Supplies the layout percentages, colours, line settings and the column and box contents
        /// that Draw reads.
        /// </summary>
        VollmachtenChartModel model;
        DWrapper dwrapper;
        Data.Einstellungen einstellungen;
        /// <summary>
        /// The base gets an empty ChartData and a blank title, so all visible output comes from
        /// Draw.
        /// </summary>
        public VollmachtenChart(DWrapper dwrapper, XRect drawing_rect, VollmachtenChartModel chartModel, Einstellungen einstellungen)
            : base(einstellungen, dwrapper, drawing_rect, new ChartData(), "", eChartTypAlt.BarChart, false)
        {
            this.model = chartModel;

            this.dwrapper = dwrapper;
            this.einstellungen = einstellungen;
        }
        public void Draw()
        {
            // The height left over after the three box tiers is split into two equal gaps.
            // Example: top 20, middle 30, bottom 20 leaves 30, so each gap is 15.
            double kastenHeight = (100 - this.model.KastenObenMittePercentY - this.model.KaestenMittePercentY - this.model.KaestenUntenPercentY) / 2;


            double kasten_oben_start = this.model.KastenObenMittePercentY;
            // With that example, the top box spans y 0..20 and the horizontal connector runs at
            // 27.5, halfway down the first gap. The middle tier spans 35..65 and the bottom tier
            // spans 80..100.
            double kasten_oben_end = kasten_oben_start + kastenHeight * 0.5;
            double kasten_mitte_start = kasten_oben_start + kastenHeight;
            double kasten_mitte_end = kasten_mitte_start + this.model.KaestenMittePercentY;
            double kasten_unten_start = kasten_mitte_end + kastenHeight;
            double kasten_unten_end = kasten_unten_start + this.model.KaestenUntenPercentY;

            this._area.Orientation = DrawingArea_NEU.eOrientation.top_bottom;
            this._area.ChangeColor(model.BgColorDunkel.ToXColor(), model.BgColorHell.ToXColor());
            // A 100-by-100 virtual space means the top box's x values are percentages of the full
            // width.
            this._area.SetVirtualSize(100, 100, false);

            List<double> linien_mitte_centers;
            List<double> linien_unten_centers;

            List<Tuple<KleinerKasten, XRect>> unten_boxes;

            var r_oben = new XRect(new XPoint(50.0 - model.KastenObenMittePercentX * 0.5, 0.0), new XPoint(50.0 + model.KastenObenMittePercentX * 0.5, model.KastenObenMittePercentY));
            DrawKasten(r_oben);
            DrawTitle(r_oben, model.KastenObenhalb);

            linien_mitte_centers = new List<double>();
            linien_unten_centers = new List<double>();
            unten_boxes = new List<Tuple<KleinerKasten, XRect>>();

            // The x axis is rescaled so that n middle boxes of width 100−V, separated by gaps of
            // 2V, fill the width exactly. Example: n=3 and V=20 give 320, with boxes at 0..80,
            // 120..200 and 240..320. The y axis stays at 0..100.
            this._area.SetVirtualSize(model.Saeulen.Count * (100 - model.VerhaeltnisKaestenMitteZuLuftMitte) + (model.Saeulen.Count - 1) * 2 * model.VerhaeltnisKaestenMitteZuLuftMitte, 100, false);

            var start_left = 0.0;

            for (int i = 0; i < model.Saeulen.Count; i++)
            {
                // Each box ends at 100−V but the cursor advances by 100+V, which leaves the 2V gap
                // before the next box.
                var rm = new XRect(new XPoint(start_left, kasten_mitte_start), new XPoint(start_left + 100 - model.VerhaeltnisKaestenMitteZuLuftMitte, kasten_mitte_end));
                start_left += 100;
                start_left += model.VerhaeltnisKaestenMitteZuLuftMitte;

                DrawKasten(rm);
                DrawTitle(rm, model.Saeulen[i].Kasten);

                linien_mitte_centers.Add((rm.Left + rm.Right) * 0.5);

                // This is the middle box's centre, the same value just added to
                // linien_mitte_centers.
                var r_unten_center = rm.Right - (rm.Right - rm.Left) * 0.5;

                // Only columns with exactly one or two small boxes get lower connectors and small
                // boxes; any other count draws nothing under the middle box.
                if (model.Saeulen[i].Kasten.KleinerKaesten.Count == 1)
                {
                    linien_unten_centers.Add(r_unten_center);
                }
                else if (model.Saeulen[i].Kasten.KleinerKaesten.Count == 2)
                {
                    // The connectors sit 25 units either side of the centre, while the two small
                    // boxes are flush with the middle box's edges. They meet the box centres only
                    // when KaestenUntenPercentX equals 50−V.
                    linien_unten_centers.Add(r_unten_center - 25);
                    linien_unten_centers.Add(r_unten_center + 25);
                }

                if (model.Saeulen[i].Kasten.KleinerKaesten.Count == 1)
                {
                    var r = new XRect(new XPoint(r_unten_center - model.KaestenUntenPercentX * 0.5, kasten_unten_start), new XPoint(r_unten_center + model.KaestenUntenPercentX * 0.5, kasten_unten_end));
                    DrawKasten(r);
                    var kl_kasten = model.Saeulen[i].Kasten.KleinerKaesten[0];
                    DrawTitle(r, kl_kasten);
                    unten_boxes.Add(new Tuple<KleinerKasten, XRect>(kl_kasten, r));
                }
                else if (model.Saeulen[i].Kasten.KleinerKaesten.Count == 2)
                {
                    var r = new XRect(new XPoint(rm.Left, kasten_unten_start), new XPoint(rm.Left + model.KaestenUntenPercentX, kasten_unten_end));
                    DrawKasten(r);
                    var kl_kasten = model.Saeulen[i].Kasten.KleinerKaesten[0];
                    DrawTitle(r, kl_kasten);
                    unten_boxes.Add(new Tuple<KleinerKasten, XRect>(kl_kasten, r));

                    // XRect normalises the two corners, so giving the right edge first still
                    // yields a box that ends at rm.Right.
                    var r_r = new XRect(new XPoint(rm.Right, kasten_unten_start), new XPoint(rm.Right - model.KaestenUntenPercentX, kasten_unten_end));
                    DrawKasten(r_r);
                    kl_kasten = model.Saeulen[i].Kasten.KleinerKaesten[1];
                    DrawTitle(r_r, kl_kasten);
                    unten_boxes.Add(new Tuple<KleinerKasten, XRect>(kl_kasten, r_r));
                }
            }

            if (einstellungen.Optionen.UseBlueTheme)
            {
                // With the blue theme, connectors are drawn in white with alpha 0xC8 instead of
                // the model's LineColor.
                this._area.PenColor = XColor.FromArgb(0xC8, 0xFF, 0xFF, 0xFF);
            }
            else
            {
                this._area.PenColor = model.LineColor.ToXColor();
            }
            this._area.SetDrawerPenThickness(model.LineThickness);


            foreach (var item in linien_mitte_centers)
            {
                this._area.DrawLine(new XPoint(item, kasten_oben_end), new XPoint(item, kasten_mitte_start));
            }
            if (linien_mitte_centers.Count > 1)
            {
                // The bar is extended on each side by half the line thickness, converted from real
                // to virtual x units. This makes it cover the full width of the outermost vertical
                // lines.
                this._area.DrawLine(new XPoint(linien_mitte_centers.First() - this._area.real_x_distance_to_virtual_x_distance(this.model.LineThickness * 0.5), kasten_oben_end),
                    new XPoint(linien_mitte_centers.Last() + this._area.real_x_distance_to_virtual_x_distance(this.model.LineThickness * 0.5), kasten_oben_end));
            }

            // Each line runs from the top of a small box up to the bottom of the middle tier.
            foreach (var item in linien_unten_centers)
            {
                this._area.DrawLine(new XPoint(item, kasten_unten_start), new XPoint(item, kasten_mitte_end));
            }

            // Kreuze zeichnen:
            this._area.ChangeFillColors(XColors.White);
            // Boxes without LinienText get no label. Each label is a white strip,
            // KaestenUntenPercentX wide and 0.6 real units tall, centred on its small box and on
            // the middle of the second gap.
            foreach (var item in unten_boxes)
            {
                var kl_kasten = item.Item1;
                var r = item.Item2;

                this._area.TextColor = XColors.Pink;

                if (!string.IsNullOrEmpty(kl_kasten.LinienText))
                {
                    var y = (kasten_mitte_end + kasten_unten_start) * 0.5;
                    var x = (r.Left + r.Right) * 0.5;

                    var r_cross = new XRect(new XPoint(x - model.KaestenUntenPercentX * 0.5, y - this._area.real_y_distance_to_virtual_y_distance(0.3)), new XPoint(x + model.KaestenUntenPercentX * 0.5, y + this._area.real_y_distance_to_virtual_y_distance(0.3)));
                    DrawFilledRect(r_cross);
                    DrawTitle(r_cross, kl_kasten.LinienText);
                }
            }




            // Rescaling x to 0..1 makes 0.5 the horizontal centre, where the top box sits. The
            // column layout is symmetric about the middle, so this trunk meets the connector bar
            // at its midpoint. It is drawn only if at least one column exists.
            this._area.SetVirtualSize(1, 100, false);
            if (linien_mitte_centers.Count > 0)
                this._area.DrawLine(new XPoint(0.5, kasten_oben_end), new XPoint(0.5, kasten_oben_start));

        }
        void DrawKasten(XRect r)
        {
            // The last argument is true only when the blue theme is off.
            this._area.DrawYposMatrixTextblock(r, XLinearGradientMode.Horizontal, model.ShadowColor.ToXColor(), !einstellungen.Optionen.UseBlueTheme);
        }
        void DrawFilledRect(XRect r)
        {
            this._area.DrawFilledRect(r, XLinearGradientMode.Vertical);
        }
        void DrawText(XRect r, string text)
        {
            this._area.TextColor = this.model.FgColor.ToXColor();

            this._area.DrawTextBlock(r, text, 0.0, 1.0);
        }
        void DrawText(XRect r, string text1, string text2)
        {
            // Unlike the single-text overload, this does not set TextColor, so it draws with
            // whatever colour the area currently holds.
            this._area.DrawTextBlock(r, text1 + "\n" + text2, 0.0, 1.0);
        }
        private void DrawTitle(XRect area, KastenMitte kasten)
        {
            var rand = 0.2;
            var spiegelstrich_breite = 0.25;

            // Real-unit table for a middle box. The first column (0.25) is reserved for dashes,
            // and the table is inset by rand (0.2) on the left. It starts 0.7 below the box's top
            // edge.
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { spiegelstrich_breite, this._area.virtual_x_distance_to_real_x_distance(area.Width) - 2 * rand - spiegelstrich_breite, }, new XPoint(this._area.GetRect().X + this._area.virtual_x_distance_to_real_x_distance(area.Left) + rand, this._area.GetRect().Y + 0.7 + this._area.virtual_y_distance_to_real_y_distance(area.Top)), dwrapper, this._area.virtual_x_distance_to_real_x_distance(area.Width), "", true);

            t.add_row();

            var titel_zelle = t.get_cell(1);
            // Widening the title cell to the box width minus 2·rand makes it span both columns.
            // Example: a 5-unit box gives columns of 0.25 and 4.35 and a 4.6-wide title.
            titel_zelle.Width(this._area.virtual_x_distance_to_real_x_distance(area.Width) - 2 * rand);
            titel_zelle.HAlign(HAlignment.Center);
            titel_zelle.Font(PdfConstants.CreateNormalFont(12.1));
            titel_zelle.Text(kasten.Headline);

            titel_zelle.allow_combine_words = true;

            t.all.FgColor(model.FgColor.ToXColor());

            t.Draw();

            // The bullet list starts at a fixed 2.4 below the title's start, whatever height the
            // title takes, and is inset by only 0.1.
            t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { spiegelstrich_breite, this._area.virtual_x_distance_to_real_x_distance(area.Width) - rand - spiegelstrich_breite, }, new XPoint(this._area.GetRect().X + this._area.virtual_x_distance_to_real_x_distance(area.Left) + 0.1, this._area.GetRect().Y + 0.7 + 2.4 + this._area.virtual_y_distance_to_real_y_distance(area.Top)), dwrapper, this._area.virtual_x_distance_to_real_x_distance(area.Width), "", true);

            foreach (var item in kasten.Unterpunkte)
            {
                t.add_row();

                var zeile = t.row;
                zeile.VAlign(VAlignment.Top);
                zeile.Font(PdfConstants.CreateNormalFont(8));

                t.get_cell(1).Text("-");
                t.get_cell(2).Text(item);
            }

            t.all.FgColor(model.FgColor.ToXColor());

            // Every bullet row gets a row height of 0.3 and padding of 0.03.
            t.row_height_for_all = 0.3;

            t.all.Padding(0.03);

            t.Draw();
        }
        private void DrawTitle(XRect area, KleinerKasten kasten)
        {
            var abstand_oben = 0.7;

            // The first column has zero width. Its two-line placeholder in row one sits beside the
            // bottom-aligned box text in the second column.
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { 0, this._area.virtual_x_distance_to_real_x_distance(area.Width), }, new XPoint(this._area.GetRect().X + this._area.virtual_x_distance_to_real_x_distance(area.Left), this._area.GetRect().Y + abstand_oben + this._area.virtual_y_distance_to_real_y_distance(area.Top)), dwrapper, this._area.virtual_x_distance_to_real_x_distance(area.Width), "", true);


            t.add_row();

            t.get_cell(1).Text("_\n_");
            var text_zelle = t.get_cell(2).Text(kasten.Text).HAlign(HAlignment.Center).VAlign(VAlignment.Bottom);
            text_zelle.Font(PdfConstants.CreateNormalFont(8.5)).FgColor(model.FgColor.ToXColor());

            t.add_row();

            // The second row holds "(Ja)" or "(Nein)" from jaNein. It is top-aligned with zero
            // padding, so it sits directly under the text above.
            var ja_nein_zelle = t.get_cell(2).Text("(" + (kasten.jaNein ? "Ja" : "Nein") + ")").HAlign(HAlignment.Center).VAlign(VAlignment.Top);
            ja_nein_zelle.Font(PdfConstants.CreateNormalFont(10)).FgColor(model.FgColor.ToXColor());
            ja_nein_zelle.Padding(0);

            t.Draw();
        }


        private void DrawTitle(XRect area, KastenOben kasten)
        {
            // A single full-width column holds the headline at size 12 with the subheadline at
            // size 9 below it, both centred.
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { this._area.virtual_x_distance_to_real_x_distance(area.Width), }, new XPoint(this._area.GetRect().X + this._area.virtual_x_distance_to_real_x_distance(area.Left), this._area.GetRect().Y + 0.7 + this._area.virtual_y_distance_to_real_y_distance(area.Top)), dwrapper, this._area.virtual_x_distance_to_real_x_distance(area.Width), "", true);

            t.add_row();

            var titel_zelle = t.get_cell(1);
            titel_zelle.HAlign(HAlignment.Center);
            titel_zelle.Font(PdfConstants.CreateNormalFont(12));
            titel_zelle.Text(kasten.Headline);

            t.add_row();

            var untertitel_zelle = t.get_cell(1);
            untertitel_zelle.HAlign(HAlignment.Center);
            untertitel_zelle.Font(PdfConstants.CreateNormalFont(9)).Text(kasten.SubHeadline);

            t.all.FgColor(model.FgColor.ToXColor());

            t.Draw();
        }
        private void DrawTitle(XRect area, string kasten)
        {
            // Used for the connector labels. The table starts 0.6 below the strip's top rather
            // than 0.7, with centred black text at size 6.5.
            var t = new TableNeu_NEU(cPDFWrapper_NEU_Derived.GetDWrapperOptions(einstellungen.Optionen), new List<double>() { this._area.virtual_x_distance_to_real_x_distance(area.Width), }, new XPoint(this._area.GetRect().X + this._area.virtual_x_distance_to_real_x_distance(area.Left), this._area.GetRect().Y + 0.6 + this._area.virtual_y_distance_to_real_y_distance(area.Top)), dwrapper, this._area.virtual_x_distance_to_real_x_distance(area.Width), "", true);

            t.add_row();

            var zelle = t.get_cell(1);
            zelle.HAlign(HAlignment.Center);
            zelle.Font(PdfConstants.CreateNormalFont(6.5));
            zelle.Text(kasten);

            t.all.FgColor(XColors.Black);

            t.Draw();
        }
    }
}
