/*
 * Draws a retirement summary chart into a PDF rectangle. The chart has two light-blue curves, a
 * stacked column of labelled boxes with one year's income per category, single boxes for remaining
 * capital and assets with their euro amounts, and a timeline bar with year and phase-duration
 * labels. The constructor picks the yearly result list, derives the year span, the retirement year
 * and the earliest birth year, and clears draw_chart when the dates are out of range. Draw then
 * calls the drawing methods in a fixed order. Each of them sets the virtual size it draws in, so
 * none depends on the coordinate system the previous step left on the shared Chartzeichner.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System;
using System.Collections.Generic;


namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Holds the values the constructor computes once and every drawing method reads, plus the
    /// single DrawingArea_NEU that all drawing goes through.
    /// </summary>
    public sealed class RuhestandsdisplayChart5Versorgungssituation
    {
        InvestitionsRechner.InvestitionsRechner rechner;
        Fall fall;

        /// <summary>
        /// jahr_anfang and jahr_ende are the first and last year of the result, and jahre_gesamt is
        /// their difference. For example, 2024 to 2060 gives 36.
        /// </summary>
        int jahr_anfang;
        int jahr_ende;
        int jahre_gesamt;

        /// <summary>
        /// Retirement years of client (_1) and partner (_2). jahr_renteneintritt is the one chosen
        /// by the constructor, and renteneintritt is its offset from jahr_anfang.
        /// </summary>
        int jahr_renteneintritt_1;
        int jahr_renteneintritt_2;
        int jahr_renteneintritt;

        int renteneintritt;

        bool verheiratet;

        /// <summary>
        /// Earliest birth year of the client and, when married, the partner; it is printed at the
        /// left end of the timeline.
        /// </summary>
        int geburtsjahr;

        /// <summary>
        /// One seventh of the year span, taken with integer division and raised to at least 1, and
        /// added to the span to give the virtual width of the timeline. For 36 years: 36 / 7 = 5,
        /// so virtual_width is 41.
        /// </summary>
        double x_Schritt;
        int virtual_width;

        DrawingArea_NEU Chartzeichner;

        /// <summary>
        /// Yearly results indexed by the year's offset from the first year; DrawHaeuschen reads one
        /// entry from it.
        /// </summary>
        List<GuenstigerpruefungErgebnisse> jahre;

        // Which font to use when drawing stuff #font #fonts
        XFont amortizationschart_additional_text_font = new XFont("Arial", 8.0f, XFontStyle.Regular); // Chartbeschriftung, very small

        /// <summary>
        /// Set to false by the constructor when the dates fail its checks; Draw then returns
        /// without drawing anything.
        /// </summary>
        bool draw_chart = true;

        /// <summary>
        /// Generates the chart to be drawn
        /// </summary>
        /// <param name="drawing_rect">Which piece of paper should be taken for drawing?</param>
        /// <param name="ergebnis">Financial amortization to be drawn in this chart</param>
        public RuhestandsdisplayChart5Versorgungssituation(DWrapper graphics, XRect drawing_rect, InvestitionsRechnerErgebnis ergebnis, InvestitionsRechner.InvestitionsRechner rechner, bool verheiratet, Fall fall, bool nachOptimierung)
        {
            // Chooses between the yearly results after optimisation and the plain ones; every
            // value read from jahre later comes from this choice.
            if (nachOptimierung == true)
            {
                jahre = ergebnis.JahreNachOptimierung;
            }
            else
            {
                jahre = ergebnis.Jahre;
            }
            this.fall = fall;

            this.verheiratet = verheiratet;

            this.Chartzeichner = new DrawingArea_NEU(drawing_rect, new PdfCentimeterDrawer_NEU(graphics), DrawingArea_NEU.eOrientation.bottom_top);

            this.rechner = rechner;

            jahr_anfang = ergebnis.ErstesJahr;
            jahr_ende = ergebnis.LetztesJahr;
            jahre_gesamt = jahr_ende - jahr_anfang;

            // Only the client's retirement year is known at this point. The check below runs
            // before the partner is read.
            jahr_renteneintritt_1 = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(this.fall.Kunde.Rentenangaben).Year;

            // A year below 1900, or a span that is empty or reversed, stops the constructor early.
            // The remaining fields then keep their default values and no chart is drawn.
            if (jahr_renteneintritt_1 < 1900
                || jahr_anfang < 1900
                || jahr_ende <= jahr_anfang
                || jahre_gesamt < 1)
            {
                draw_chart = false;
                return;
            }

            // The partner's year is read here even when verheiratet is false. The branch below
            // ignores it in that case.
            jahr_renteneintritt_2 = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(this.fall.Partner.Rentenangaben).Year;

            // A single client (or a client retiring first) keeps the client's year, and a partner
            // who retires first gives the partner's year. When both years are equal, the partner's
            // year is chosen, which equals the client's year.
            if ((!verheiratet)
                || (jahr_renteneintritt_1 < jahr_renteneintritt_2))
            {
                jahr_renteneintritt = jahr_renteneintritt_1;
                renteneintritt = jahr_renteneintritt_1 - jahr_anfang;
            }
            else if (jahr_renteneintritt_2 < jahr_renteneintritt_1)
            {
                jahr_renteneintritt = jahr_renteneintritt_2;
                renteneintritt = jahr_renteneintritt_2 - jahr_anfang;
            }
            else
            {
                jahr_renteneintritt = jahr_renteneintritt_2;
                renteneintritt = jahr_renteneintritt_2 - jahr_anfang;
            }

            // Rejects a retirement that falls before the first year. For example, a first year of
            // 2024 and retirement in 2020 give renteneintritt = -4, and no chart is drawn.
            if (jahr_renteneintritt <= 0
                || renteneintritt < 0)
            {
                draw_chart = false;
                return;
            }

            // jahre_gesamt / 7 is an integer division, so spans under 7 years give 0 here. They
            // are then raised to a step of 1.
            x_Schritt = jahre_gesamt / 7;
            if (x_Schritt == 0)
            {
                x_Schritt = 1;
            }

            virtual_width = jahre_gesamt + (int)x_Schritt;

            // When married, the older person's birth year wins. For example, client 1965 and
            // partner 1962 give 1962.
            geburtsjahr = fall.Kunde.Geburtsdatum.Year;
            if (verheiratet == true)
            {
                if(fall.Partner.Geburtsdatum.Year < geburtsjahr)
                {
                    geburtsjahr = fall.Partner.Geburtsdatum.Year;
                }
            }
        }
        /// <summary>
        /// Order matters. The timeline bar is filled before its white labels are drawn onto it, and
        /// the boxes are drawn before the amounts above them. When the constructor rejected the
        /// dates, nothing is drawn.
        /// </summary>
        public void Draw(bool is_ruhestandsdisplay_neu = false)
        {
            if (draw_chart == false)
                return;

            this.DrawGradientRenteneintrittslinie(is_ruhestandsdisplay_neu);
            this.DrawHaeuschen();
            this.DrawHaeuschen(true);
            this.DrawHaeuschen(false, true);

            this.DrawTextRestkapital();
            this.DrawTextVermoegen();
            this.DrawTimeLineNeu();
            DrawTimeLineTextsNeu();
        }
        /// <summary>
        /// Draws the curves for the anspar- and entnahmephase
        /// Here virtual coordinates are used
        /// </summary>
        void DrawGradientRenteneintrittslinie(bool is_ruhestandsdisplay_neu = false)
        {
            Chartzeichner.ChangeColor(XColors.LightBlue);
            // A 100 by 100 virtual grid, so the fixed coordinates below are percentages of the
            // drawing rectangle.
            Chartzeichner.SetVirtualSize(100, 100, false);

            // Gets scaled together with the dimensions
            Chartzeichner.GetDrawer().PenThickness = 0.09;

            List<XPoint> points = new List<XPoint>();

            // First curve, for the saving phase. It runs over x = 15..43 (29 points), with y = t²
            // + 6.6 and t growing by 0.29 from 0. The last point has t = 8.12 and y ≈ 65.93 + 6.6
            // ≈ 72.5.
            double abzug_x = 0.29;

            double x_value = 0;

            for (int x = 15;
                x < 44;
                x += 1)
            {
                points.Add(new XPoint(x, x_value * x_value + 6.6));

                x_value += abzug_x;
            }

            Chartzeichner.DrawLines(points);

            // After the loop t has gone one step past the last point (29 × 0.29 = 8.41). Stepping
            // back to 8.12 makes y_value_old the peak height of the first curve without its
            // offset, about 65.93.
            x_value -= abzug_x;
            double y_value_old = x_value * x_value;

            x_value = 0;

            abzug_x = 0.089;

            points.Clear();
            // Second curve, for the payout phase. It runs over x = 55..87 (33 points), starts at
            // the first curve's peak and falls by t⁴ with t growing by 0.089. The last t is 2.848,
            // so t⁴ ≈ 65.79 and the curve ends at about 6.7, back near the 6.6 baseline.
            for (int x = 55;
                x < 88;
                x += 1)
            {
                points.Add(new XPoint(x, y_value_old - (x_value * x_value * x_value * x_value) + 6.6));

                x_value += abzug_x;
            }

            Chartzeichner.DrawLines(points);
        }
        /// <summary>
        /// Draws a box with Text ('Restkapital', 'Vermögen')
        /// </summary>
        /// <param name="restkapital"></param>
        /// <param name="vermoegen"></param>
        void DrawHaeuschen(bool restkapital = false, bool vermoegen = false)
        {
            List<string> texts = new List<string>();

            List<double> daten = null;
            List<string> daten_text = null;

            // The call with both flags false builds the nine-row income column. texts, daten and
            // daten_text are parallel lists indexed by the row number z.
            if ((!restkapital) && (!vermoegen))
            {
                daten = new List<double>();
                daten_text = new List<string>();

                texts.Add("Sonstiges");
                texts.Add("Deutsche RV, Berufst.\r\nVersorgung, Pension");
                texts.Add("priv. Basisrenten");
                texts.Add("betriebl. AV");
                texts.Add("Riester Rente");
                texts.Add("priv. Rentenvers.");
                texts.Add("Lebensvers.");
                texts.Add("Fondspolicen");
                texts.Add("Geldanlagen/Fonds");

                // Index into jahre is the offset of the current year from the first result year,
                // clamped at 0. For example, current year 2030 and first year 2024 read jahre[6].
                int jahr = fall.EingabenRuhestandsplanung.AktuellesJahr - rechner.Ergebnis.ErstesJahr;
                if (jahr < 0)
                {
                    jahr = 0;
                }

                daten.Add(jahre[jahr].Versorgungssituation.SonstigeEinkuenfte);
                daten.Add(jahre[jahr].Versorgungssituation.GesetzlicheRenten);
                daten.Add(jahre[jahr].Versorgungssituation.Basisrente);
                daten.Add(jahre[jahr].Versorgungssituation.betrieblichenAV);
                daten.Add(jahre[jahr].Versorgungssituation.RiesterRenten);
                daten.Add(jahre[jahr].Versorgungssituation.privateRentenversicherungen);
                daten.Add(jahre[jahr].Versorgungssituation.Lebensversicherungen);
                daten.Add(jahre[jahr].Versorgungssituation.Fondspolicen);
                daten.Add(jahre[jahr].Versorgungssituation.Geldanlagen);

                // Only rows 1, 3 and 5 get a layer caption. The same three rows get a divider line
                // below.
                daten_text.Add("");
                daten_text.Add("Schicht 1");
                daten_text.Add("");
                daten_text.Add("Schicht 2");
                daten_text.Add("");
                daten_text.Add("Schicht 3");
                daten_text.Add("");
                daten_text.Add("");
                daten_text.Add("");
            }
            else if (restkapital) // Ein Häuschen für Restkapital
            {
                texts.Add("Restkapital");
            }
            else if (vermoegen)
            {
                texts.Add("Vermögen");
            }

            Chartzeichner.GetDrawer().PenThickness = 0.03;
            Chartzeichner.SetVirtualSize(100, 100, false);

            List<XPoint> points = new List<XPoint>();

            // Bottom y of the box being drawn. It grows after each box, so the rows stack upward.
            double virtual_spaced = 1;

            // Horizontal centre of the boxes: 50 for the income column, 94 for remaining capital
            // and 10 for assets. The amounts drawn by DrawTextRestkapital and DrawTextVermoegen
            // sit at 94.5 and 10.5 to match.
            double virtual_x = 50;
            if (restkapital)
            {
                virtual_x = 94;
            }
            else if (vermoegen)
            {
                virtual_x = 10;
            }

            for (int z = 0; z < texts.Count; ++z)
            {
                points.Clear();

                // Boxes are 5.5 units high. A label containing a line break (row 1) gets a box
                // twice as high, 11 units.
                double virtual_height = 5.5;
                if (texts[z].Contains("\n"))
                {
                    virtual_height *= 2;
                }

                int virtual_width_small = 7;

                // Four corners of the box, half width 7. For the column the box spans x 43..57,
                // from virtual_spaced to virtual_spaced + height.
                points.Add(new XPoint(virtual_x - virtual_width_small, 0.0f + virtual_spaced));
                points.Add(new XPoint(virtual_x - virtual_width_small, virtual_height + virtual_spaced));
                points.Add(new XPoint(virtual_x + virtual_width_small, virtual_height + virtual_spaced));
                points.Add(new XPoint(virtual_x + virtual_width_small, 0.0f + virtual_spaced));

                // Builds the lower edge from right to left in 0.1 steps with y = -sqrt(|7 - |x -
                // centre||). The edge is 0 at the corners and deepens toward the middle. Points
                // within 1.5 of the centre are left out (depth there is about sqrt(5.5) ≈ 2.35),
                // so the polygon jumps straight across the middle.
                for (double x = virtual_x + virtual_width_small; x > virtual_x - virtual_width_small; x -= 0.1)
                {
                    double y_value = Math.Abs(x - virtual_x);

                    y_value -= virtual_width_small;

                    y_value = Math.Abs(y_value);

                    y_value /= 1.0f;

                    y_value = Math.Sqrt(y_value);

                    if (x < virtual_x - 1.5 || x > virtual_x + 1.5)
                    {
                        points.Add(new XPoint(x, -y_value + virtual_spaced));
                    }

                }

                // The fill polygon uses the outline as it is. The copy used for the black outline
                // gets the first corner appended again, so the line closes the shape.
                List<XPoint> points1 = new List<XPoint>(points);
                points1.Add(new XPoint(virtual_x - virtual_width_small, 0.0f + virtual_spaced));

                Chartzeichner.ChangeColor(XColors.DarkGray, XColors.Gray);
                Chartzeichner.DrawPoligonRewrite(points);

                Chartzeichner.ChangeColor(XColors.Black, XColors.Black);
                Chartzeichner.DrawLines(points1);

                // Ellipse right side (under restkapital)
                Chartzeichner.ChangeColor(XColors.Black, XColors.Black);

                // Ellipse from 2 units below to 3 units above the box top. It forms a cap
                // overlapping the upper edge.
                XRect xrect = new XRect(new XPoint(virtual_x - virtual_width_small, virtual_height - 2.0f + virtual_spaced),
                    new XPoint(virtual_x + virtual_width_small, virtual_height + 3.0f + virtual_spaced));

                Chartzeichner.DrawEllipse(xrect);

                Chartzeichner.ChangeColor(XColors.White);
                Chartzeichner.TextColor = XColors.White;

                Chartzeichner.SetFont(PdfConstants.medium_bold_font);

                // A two-line label moves its text rectangle 2.5 units down. For height 5.5 the
                // label rectangle spans 0.5..4 above the box bottom; for height 11 it spans
                // 3.5..7.
                double zz_abzug = 0.0f;
                if (texts[z].Contains("\n"))
                {
                    zz_abzug = -2.5f;
                }

                // Text in kreis 'privat'/'basic' etc
                XRect xrect2 = new XRect(new XPoint(virtual_x - virtual_width_small, virtual_spaced + virtual_height - 5 + zz_abzug),
                        new XPoint(virtual_x + virtual_width_small, virtual_spaced + virtual_height - (3.5f - 2) + zz_abzug));

                Chartzeichner.DrawVCenteredTextBlock(xrect2, texts[z], XParagraphAlignment.Center);

                if (((daten != null)
                    && (daten_text != null)))
                {
                    Chartzeichner.ChangeColor(XColors.Black);
                    Chartzeichner.TextColor = XColors.Black;
                    Chartzeichner.SetFont(PdfConstants.medium_normal_font); // Wert Text in Ellipse

                    // Value anchor is 1 unit right of the box and 3 units below its top.
                    XPoint point = new XPoint(virtual_x + virtual_width_small + 1, virtual_spaced + virtual_height - 3);

                    if(z == 1
                        || z == 3
                        || z == 5)
                    {
                        // The divider is drawn with a fixed thin pen. The previous thickness is
                        // restored afterwards, so the next box outline is unaffected.
                        double penThickness_old = Chartzeichner.GetDrawer().PenThickness;
                        Chartzeichner.SetDrawerPenThickness(0.03);

                        double down = 4.0f;

                        Chartzeichner.DrawLine(new XPoint(point.X, point.Y - down), new XPoint(point.X + 30, point.Y - down));

                        Chartzeichner.SetDrawerPenThickness(penThickness_old);
                    }


                    // The euro amount is right-aligned to end at box right + 8. The layer caption
                    // starts one unit further right. Alignment is reset to top/left afterwards,
                    // because later text calls in this method rely on it.
                    Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.right);
                    point.X += 7;
                    Chartzeichner.DrawText(point, daten[z].toEuroString(eStringFormatZero.denny_digits_if_denny_number_is_zero));
                    point.X += 1;

                    Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.left);
                    Chartzeichner.DrawText(point, daten_text[z]);
                    Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.top, DrawingArea_NEU.HAlignment.left);
                }

                // Do not forget spaces!
                virtual_spaced += virtual_height + 2;
            }

            // Im Jahr xyz
            if ((!restkapital) && (!vermoegen))
            {
                double virtual_height = 5.5;

                XPoint point = new XPoint(virtual_x + 8, virtual_spaced + virtual_height - 3);

                point.X += 7;

                Chartzeichner.SetFont(PdfConstants.medium_bold_font);

                Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.right);

                Chartzeichner.DrawText(point, "im Jahr " + fall.EingabenRuhestandsplanung.AktuellesJahr.ToString("0"));

            }
        }

        void DrawTimeLineNeu()
        {
            // The x axis spans the year span plus x_Schritt, so the bar's length follows the data
            // width instead of a percentage grid.
            Chartzeichner.SetVirtualSize(virtual_width, 100, false);

            // The bar runs from y -5 to 0, just below the rectangle's baseline. It reaches 0.5
            // drawer units beyond both ends, converted to virtual x so the overhang is independent
            // of the year span.
            XPoint start = new XPoint(real_x_distance_to_virtual_x_distance(0.5) * -1.0f, -5);
            XPoint end = new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(0.5), 0);

            XRect rect = new XRect(start, end);

            Chartzeichner.ChangeColor(XColors.DarkBlue, XColors.Blue);
            Chartzeichner.DrawFilledRect(rect);

            // Arrow
            List<XPoint> points = new List<XPoint>();

            // Triangle at the right end: a vertical base from y -7 to 2 and a tip 1.0 drawer unit
            // past the end. It sticks out above and below the bar.
            points.Add(new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(0.5), -7));
            points.Add(new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(0.5), 2));
            points.Add(new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(1.0f), -2.5f));

            Chartzeichner.ChangeColor(XColors.Blue, XColors.Blue);
            Chartzeichner.DrawPoligon(points);
        }
        double real_x_distance_to_virtual_x_distance(double distance)
        {
            return Chartzeichner.real_x_distance_to_virtual_x_distance(distance);
        }
        /// <summary>
        /// Switches back to the 100-wide grid. The labels sit at fixed percentages (0, 9, 50, 99,
        /// 28, 75) whatever the actual retirement year, and they are centred at y -2.5, the middle
        /// of the timeline bar.
        /// </summary>
        void DrawTimeLineTextsNeu()
        {
            Chartzeichner.SetFont(amortizationschart_additional_text_font);
            Chartzeichner.SetVirtualSize(100, 100, false);

            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.center);

            XPoint text_point = new XPoint(0.0f, -2.5f);
            Chartzeichner.DrawText(text_point, geburtsjahr.ToString(), XColors.White);

            text_point = new XPoint(9.0f, -2.5f);
            Chartzeichner.DrawText(text_point, jahr_anfang.ToString(), XColors.White);

            text_point = new XPoint(50.0f, -2.5f);
            // jahr_anfang + renteneintritt equals jahr_renteneintritt as chosen by the
            // constructor.
            Chartzeichner.DrawText(text_point, (jahr_anfang + renteneintritt).ToString(), XColors.White);

            text_point = new XPoint(99.0f, -2.5f);

            Chartzeichner.DrawText(text_point, jahr_ende.ToString(), XColors.White);

            text_point = new XPoint(28.0f, -2.5f);
            string text = "Ansparphase: " + rechner.Ergebnis.DauerAnsparphase;
            Chartzeichner.DrawText(text_point, text, XColors.White);

            text_point = new XPoint(75.0f, -2.5f);
            text = "Auszahlungsphase: " + rechner.Ergebnis.DauerEntnahmephase;
            Chartzeichner.DrawText(text_point, text, XColors.White);
        }
        /// <summary>
        /// Draws text for restcapital object. The restcapital when retirement ends is displayed here.
        /// </summary>
        public void DrawTextRestkapital()
        {
            Chartzeichner.SetVirtualSize(100, 100, false);
            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.center);
            // Placed at y 15, above the remaining-capital box and its ellipse cap, which reach up
            // to 9.5. A negative amount is shown as 0.
            XPoint text_point = new XPoint(94.5, 15);
            Chartzeichner.DrawText(text_point, Math.Max(0, fall.EingabenRuhestandsplanung.Restkapital).toEuroString(eStringFormatZero.denny_digits_if_denny_number_is_zero), XColors.Black);
        }
        public void DrawTextVermoegen()
        {
            // Vermögen
            Chartzeichner.SetVirtualSize(100, 100, false);
            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.center);
            // Same position scheme as the remaining-capital text, above the asset box at x 10. The
            // amount is not clamped at zero.
            XPoint text_point = new XPoint(10.5, 15);
            Chartzeichner.DrawText(text_point, fall.EingabenRuhestandsplanung.GetEinmalanlage.toEuroString(eStringFormatZero.denny_digits_if_denny_number_is_zero), XColors.Black);
        }
    }
}
