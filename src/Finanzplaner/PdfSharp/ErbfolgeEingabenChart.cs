/*
 * Draws an inheritance family tree into a PDF area. Each person becomes a box on a grid whose
 * column comes from Ergebnis.X and whose row comes from the generation value Ergebnis.Y, and
 * relations are drawn as lines between the boxes. The constructor takes the persons and relations
 * from the ErbfolgeEingaben and shrinks the base chart's rectangle by a left legend strip;
 * draw_background later reaches that strip through negative virtual x values and writes a
 * generation label for each row there. Draw runs draw_background, which sets the virtual grid size
 * and then draws row separators, labels, relation lines with property-regime icons, and finally
 * the person boxes with their text and icons, and then draws the headline from the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DrawingWrapper;
using FinanzplanerWPF.Common.Hilfsklassen;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf.Advanced;
using PdfSharpColor = PdfSharp.Drawing.XColor;
using PdfSharpColors = PdfSharp.Drawing.XColors;
using PdfSharpPen = PdfSharp.Drawing.XPen;
using Finanzplaner.Data;
using Finanzplaner.Rechner;
using Finanzplaner;
namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Uses ChartBase_ALT for its drawing area, settings and headline, but passes an empty
    /// ChartData and the bar chart type and draws everything itself from the ErbfolgeEingaben.
    /// </summary>
    public sealed class ErbfolgeEingabenChart : ChartBase_ALT
    {
        private readonly List<StammbaumPerson> m_personen;
        private readonly List<StammbaumPersonBeziehung> m_beziehungen;
        private ErbfolgeEingaben m_eingaben;
        /// <summary>
        /// Width, in the drawing rectangle's units, of the left strip for generation labels; the
        /// constructor moves the base rectangle right by it, and draw_background converts it back
        /// to virtual units to draw into the strip at negative x.
        /// </summary>
        private const double m_sidelegend_width = 2.25;
        /// <summary>
        /// This initial value is replaced in the constructor before any image is loaded.
        /// </summary>
        Assembly uAssembly = Assembly.GetEntryAssembly();
        /// <summary>
        /// The base chart gets drawing_rect moved right and narrowed by m_sidelegend_width, e.g.
        /// X=1, Width=18 becomes X=3.25, Width=15.75, which leaves the strip for the generation
        /// labels.
        /// </summary>
        public ErbfolgeEingabenChart(Einstellungen einstellungen,
                                     DWrapper dwrapper,
                                     XRect drawing_rect,
                                     string headline,
                                     ErbfolgeEingaben eingaben)
          : base(einstellungen, dwrapper, new XRect(drawing_rect.X + m_sidelegend_width, drawing_rect.Y, drawing_rect.Width - m_sidelegend_width, drawing_rect.Height), new ChartData(), headline, eChartTypAlt.BarChart)
        {
            this.m_eingaben = eingaben;
            this.m_personen = this.m_eingaben.Personen;
            this.m_beziehungen = this.m_eingaben.Beziehungen;

            // The assembly of the figure and icon images, found as every report finds it (the
            // images are built into the program when there is no Finanzplaner.Ressourcen assembly).
            uAssembly = Finanzplaner.PDFGenerator.PrintHelpers.getResourcesAssembly();
        }
        /// <summary>
        /// Needs at least one person: the highest X and the Y range are read from the last and
        /// first entries of lists sorted by Ergebnis, and with an empty list those index lookups
        /// throw.
        /// </summary>
        private void draw_background()
        {
            // All eight images are loaded each time the chart is drawn; which ones appear depends
            // on gender, property regime, death and refusal flags further down.
            FpImage image_female_50px_100px = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.Figur_feminin_50x100.png");
            FpImage image_male_50x100 = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.Figur_maskulin_50x100.png");
            FpImage image_gemeinsam = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.gemeinsamVeranlagt_64.png");
            FpImage image_guetertrennung = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.guetertrennung_64.png");
            FpImage image_geldsack_aus = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.schalter_geldsaeckchen_aus2_64.png");
            FpImage image_geldsack_ein = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.schalter_geldsaeckchen_ein_64.png");
            FpImage image_zugewinn = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.zugewinn_64.png");
            FpImage image_kreuz = FpImage.FromManifestResourceStream(uAssembly, @"Finanzplaner.Ressourcen.Bilder.Erbfolge.Kreuz_64.png");
            this._area.SetVirtualSize(1.0, 1.0);
            // Grid width in columns is the largest Ergebnis.X, since a person at X occupies the
            // column from X-1 to X.
            int width = (int)this.m_personen.OrderBy(P => P.Ergebnis.X).ToList()[this.m_personen.Count - 1].Ergebnis.X;
            List<StammbaumPerson> list = this.m_personen.OrderBy(P => P.Ergebnis.Y).ToList();
            // y is the highest generation value and y2 the lowest.
            int y = list[this.m_personen.Count - 1].Ergebnis.Y;
            int y2 = list[0].Ergebnis.Y;
            // On trees of six or more columns the rows always span at least generations -2 to 2,
            // so a shallow wide tree still gets five rows.
            if (width >= 6)
            {
                if (y <= 1)
                    y = 2;
                if (y2 >= -1)
                    y2 = -2;
            }
            // Row count is y - y2 + 1; e.g. y=2, y2=-2 gives 5 rows.
            this._area.SetVirtualSize((double)width, (double)(y + y2 * -1 + 1));
            // Shifts generation values to rows: generation Y occupies the band from
            // Y+center_y_pos-1 to Y+center_y_pos. With y2=-2 it is 3, so generation -2 lies in
            // band 0..1 and generation 2 in band 4..5.
            int center_y_pos = y2 * -1 + 1;
            // Horizontal and vertical insets of each person box within its grid cell, also used to
            // place line ends and icons.
            const double rand_X = 0.12;
            const double rand_X_oben = 0.2;
            // The label strip width in virtual x units; separators and labels start at -xbreite to
            // reach into the strip left of the base rectangle.
            var xbreite = this._area.real_x_distance_to_virtual_x_distance(m_sidelegend_width);
            var xleft = -xbreite;

            // Dotted separators sit on the inner band borders 1 to rows-1 and run across the label
            // strip and all columns.
            for (int y3 = 1; y3 < y + center_y_pos; y3++)
            {
                List<XPoint> add = new List<XPoint>();
                add.Add(new XPoint(xleft, y3));
                add.Add(new XPoint(width, y3));
                this._area.ChangeColor(XColors.HotPink);
                this._area.GetDrawer().PenThickness = 0.06;
                this._area.DrawDottetLines(add);
            }
            _area.SetTextSize(11);
            if (_einstellungen.Optionen.UseBlueTheme)
            {
                _area.TextColor = PdfSharpColors.White;
            }
            else
            {
                _area.TextColor = PdfSharpColors.Black;
            }
            // Each generation from y2 to y gets a label block in its band inside the strip,
            // widened by rand_X; generations outside -3..3 get an empty label.
            for (int y4 = y2; y4 <= y; y4++)
            {
                XRect bar = new XRect(new XPoint(xleft, (center_y_pos + y4 - 1)), new XPoint(xleft + xbreite + rand_X, (center_y_pos + y4)));
                string name = "";
                switch (y4)
                {
                    case 3:
                        name = "Ur-Großeltern";
                        break;
                    case 2:
                        name = "Großeltern";
                        break;
                    case 1:
                        name = "Eltern,\r\nOnkel, Tanten";
                        break;
                    case 0:
                        name = "Kunde + Partner,\r\nGeschwister";
                        break;
                    case -1:
                        name = "Kinder, Nichten,\r\nNeffen";
                        break;
                    case -2:
                        name = "Enkel, Cousinen,\r\nCousins";
                        break;
                    case -3:
                        name = "Ur-Enkel";
                        break;
                }
                this._area.DrawVCenteredTextBlockNeu2Funzt(bar, name, XParagraphAlignment.Left);
            }
            // Relations are drawn before the boxes, so boxes drawn later cover the parts of lines
            // that run through them.
            foreach (StammbaumPersonBeziehung item in this.m_beziehungen)
            {
                if (item.Ergebnis.Erbfolgerelevant)
                {
                    this._area.SetDrawerPenThickness(0.08);
                }
                else
                {
                    this._area.SetDrawerPenThickness(0.05);
                }
                this._area.PenColor = XColor.FromArgb(255, (int)item.Ergebnis.Linienfarbe.R, (int)item.Ergebnis.Linienfarbe.G, (int)item.Ergebnis.Linienfarbe.B);
                // num16/num17 are the rows and num18/num19 the column centres of the two persons.
                double num16 = m_eingaben.getPersonByID(item.ID1).Ergebnis.Y + center_y_pos;
                double num17 = m_eingaben.getPersonByID(item.ID2).Ergebnis.Y + center_y_pos;
                double num18 = m_eingaben.getPersonByID(item.ID1).Ergebnis.X - 0.5;
                double num19 = m_eingaben.getPersonByID(item.ID2).Ergebnis.X - 0.5;
                // Between generations the line joins the facing box edges: the person in the
                // higher row at band start + rand_X_oben (the box "top" below), the other at band
                // end - rand_X_oben (the box "bottom"). Within one generation both ends sit at
                // mid-band.
                if (num16 != num17)
                {
                    if (num16 > num17)
                    {
                        num17 -= rand_X_oben;
                        num16 -= 1.0 - rand_X_oben;
                    }
                    else
                    {
                        num16 -= rand_X_oben;
                        num17 -= 1.0 - rand_X_oben;
                    }
                }
                else
                {
                    num16 -= 0.5;
                    num17 -= 0.5;
                }
                this._area.DrawLine(new XPoint(num18, num16), new XPoint(num19, num17));
                // Only same-generation relations get a property-regime icon, chosen from the
                // Gueterstand of the ID1 person; other regimes draw no icon.
                if (num16 == num17)
                {
                    // (1 - 2 * 0.2) / 4 = 0.15, the vertical offset of the icon from the line.
                    double num23 = (1.0 - 2.0 * rand_X_oben) / 4.0;
                    if (m_eingaben.getPersonByID(item.ID1).Gueterstand == eGueterstand.Guetergemeinschaft)
                    {
                        // The icon scale is the inverse of 13 real units in virtual x; the icon's
                        // point size divided by 30 times that scale gives its size, and half its
                        // width is subtracted to centre it on the line's midpoint.
                        double scale = 1.0 / this._area.real_x_distance_to_virtual_x_distance(13.0);
                        double num25 = (double)XUnit.FromPoint(image_gemeinsam.XUnitHeight) / 30.0 * scale;
                        double num26 = (double)XUnit.FromPoint(image_gemeinsam.XUnitWidth) / 30.0 * scale;
                        double num27 = (num18 + num19) / 2.0 - this._area.real_x_distance_to_virtual_x_distance(num26 / 2.0);
                        double num28 = num23 + num16 + this._area.real_y_distance_to_virtual_y_distance(num25 / 2.0);
                        this._area.DrawImage(image_gemeinsam, new XPoint(num27, num28), scale);
                    }
                    else if (m_eingaben.getPersonByID(item.ID1).Gueterstand == eGueterstand.Guetertrennung)
                    {
                        double scale2 = 1.0 / this._area.real_x_distance_to_virtual_x_distance(13.0);
                        double num29 = (double)XUnit.FromPoint(image_guetertrennung.XUnitHeight) / 30.0 * scale2;
                        double num30 = (double)XUnit.FromPoint(image_guetertrennung.XUnitWidth) / 30.0 * scale2;
                        double num31 = (num18 + num19) / 2.0 - this._area.real_x_distance_to_virtual_x_distance(num30 / 2.0);
                        double num32 = num23 + num16 + this._area.real_y_distance_to_virtual_y_distance(num29 / 2.0);
                        this._area.DrawImage(image_guetertrennung, new XPoint(num31, num32), scale2);
                    }
                    else if (this.m_eingaben.getPersonByID(item.ID1).Gueterstand == eGueterstand.Zugewinngemeinschaft)
                    {
                        double scale3 = 1.0 / this._area.real_x_distance_to_virtual_x_distance(13.0);
                        double num33 = (double)XUnit.FromPoint(image_zugewinn.XUnitHeight) / 30.0 * scale3;
                        double num34 = (double)XUnit.FromPoint(image_zugewinn.XUnitWidth) / 30.0 * scale3;
                        double num35 = (num18 + num19) / 2.0 - this._area.real_x_distance_to_virtual_x_distance(num34 / 2.0);
                        double num36 = num23 + num16 + this._area.real_y_distance_to_virtual_y_distance(num33 / 2.0);
                        this._area.DrawImage(image_zugewinn, new XPoint(num35, num36), scale3);
                    }
                }
            }
            // Boxes are drawn in X order; backgroundcolor is a fixed grey passed to the gradient
            // fill alongside each person's own colour.
            XColor backgroundcolor = PdfSharpColor.FromArgb(180, 180, 180);
            foreach (StammbaumPerson item2 in this.m_personen.OrderBy(P => P.Ergebnis.X).ToList())
            {
                fpColor bg_col = item2.Ergebnis.BackgroundColor;
                this._area.ChangeColor(XColor.FromArgb(255, (int)bg_col.R, (int)bg_col.G, (int)bg_col.B));
                // The box is the person's cell inset by rand_X left and right and rand_X_oben at
                // top and bottom, e.g. X=3, Y=0, center_y_pos=3 gives left 2.12, right 2.88, top
                // 2.2, bottom 2.8.
                double left = item2.Ergebnis.X - 1.0 + rand_X;
                double right = item2.Ergebnis.X - rand_X;
                double top = item2.Ergebnis.Y + center_y_pos - 1.0 + rand_X_oben;
                double bottom = item2.Ergebnis.Y + center_y_pos - rand_X_oben;
                this._area.DrawYposMatrixTextblock(new XRect(new XPoint(left, top), new XPoint(right, bottom)), XLinearGradientMode.Vertical, backgroundcolor, !_einstellungen.Optionen.UseBlueTheme);
                const double xscale_factor2 = 11;
                const double xbild_abstruml = 0.18;

                // f2 is the figure image scale, the inverse of 8 real units in virtual y; xleft7
                // is the text indent, 2 real units converted to virtual x and multiplied by f2.
                double f2 = 1.0 / this._area.real_y_distance_to_virtual_y_distance(8.0);

                var xleft6 = this._area.real_x_distance_to_virtual_x_distance(2.0);
                var xleft7 = xleft6 * f2;
                var xleft8 = 0.2;
                var xleft2 = 0.1;
                var xleft3 = 0.1;
                // Text lines: the name sits 0.1 real units in from bottom (the text-height term is
                // multiplied by 0 and adds nothing), the share one text height plus 0.1 in from
                // top, and the relationship and tax lines at one third and two thirds of the way
                // from the name toward the share.
                var xleft10 = bottom - this._area.real_y_distance_to_virtual_y_distance(xleft2) - this._area.real_y_distance_to_virtual_y_distance(this._area.GetDrawer().MeasureTextHeight() * 0.0);
                var xleft9 = top + this._area.real_y_distance_to_virtual_y_distance(xleft3) + this._area.real_y_distance_to_virtual_y_distance(this._area.GetDrawer().MeasureTextHeight());
                var xleft11 = xleft10 - (xleft10 - xleft9) * 0.33;
                var xleft12 = xleft10 - (xleft10 - xleft9) * 0.66;

                // Runs once; the name font shrinks to 7 above 4 columns and to 6 above 5 columns,
                // then size 8 is restored for the other lines.
                for (int f = 0; f < 1; f++)
                {
                    this._area.TextColor = XColors.White;
                    this._area.SetTextSize(8);
                    if (width > 4)
                        this._area.SetTextSize(7);
                    if (width > 5)
                        this._area.SetTextSize(6);

                    this._area.DrawText(new XPoint(left + xleft7, xleft10), item2.Ergebnis.VollerName);
                    this._area.SetTextSize(8);
                    double num59 = this._area.real_y_distance_to_virtual_y_distance(_area.GetDrawer().MeasureTextHeight());
                    double num60 = this._area.real_y_distance_to_virtual_y_distance(xleft3);
                    // The ErblasserID person gets no share and no tax class line; the IDs are
                    // compared as double.
                    if ((double)item2.ID != m_eingaben.ErblasserID)
                        this._area.DrawText(new XPoint(left + xleft7, xleft9), item2.Ergebnis.AnteilString);
                    string s = VerwandschaftsverhaeltnisDetailConverter.Convert(item2.Ergebnis.VerwandschaftsverhaeltnisDetail);
                    this._area.DrawText(new XPoint(left + xleft7, xleft11), s);

                    if ((double)item2.ID != m_eingaben.ErblasserID)
                    {
                        s = item2.Ergebnis.SteuerklasseFreibetragString;
                        this._area.DrawText(new XPoint(left + xleft7, xleft12), s);
                    }
                }
                // Any gender other than Maennlich draws the female figure.
                if (item2.Geschlecht == eGeschlecht.Maennlich)
                    this._area.DrawImage(image_male_50x100, new XPoint(left + this._area.real_x_distance_to_virtual_x_distance(xleft8), bottom - this._area.real_y_distance_to_virtual_y_distance(xleft3)), f2);
                else
                    this._area.DrawImage(image_female_50px_100px, new XPoint(left + this._area.real_x_distance_to_virtual_x_distance(xleft8), bottom - this._area.real_y_distance_to_virtual_y_distance(xleft3)), f2);

                // The status icon scale is the inverse of 11 real units in virtual y, and the icon
                // sits 0.18 virtual units in from top.
                var skalafaktorylinie = 1.0 / this._area.real_y_distance_to_virtual_y_distance(xscale_factor2);
                var xleft14 = left + this._area.real_x_distance_to_virtual_x_distance(0.43) * f2;

                XPoint point2 = new XPoint(xleft14, top + xbild_abstruml);

                // A cross marks deceased persons and the ErblasserID person; everyone else gets
                // the money bag, switched off when ErbeAusgeschlagen is set.
                if (item2.Verstorben || item2.ID == m_eingaben.ErblasserID)
                {
                    this._area.DrawImage(image_kreuz, point2, skalafaktorylinie);
                }
                else
                {
                    double skalafaktorylinie2 = 1.0 / this._area.real_y_distance_to_virtual_y_distance(xscale_factor2);
                    if (item2.ErbeAusgeschlagen)
                    {
                        this._area.DrawImage(image_geldsack_aus, point2, skalafaktorylinie2);
                    }
                    else
                    {
                        this._area.DrawImage(image_geldsack_ein, point2, skalafaktorylinie2);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the tree first and then the base class headline.
        /// </summary>
        public void Draw()
        {
            draw_background();
            draw_headline();
        }
    }
}
