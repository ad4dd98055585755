/*
 * Draws a contract timeline chart. It has a blue year bar, rows with the client's and partner's
 * names, retirement and last years, per-person phase durations, and one coloured horizontal bar
 * per contract from its start year across its duration. The constructor stores the inputs, derives
 * the year span and the retirement offsets of both persons, and clears draw_chart on invalid
 * dates. Draw then paints the timeline, its texts and the contract bars in that order. x_Schritt
 * is set to zero, so the x positions are plain year offsets from jahr_anfang on a virtual width
 * equal to the year span.
 */
using DrawingWrapper;
using Finanzplaner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System;
using System.Collections.Generic;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Per-contract drawing data collected before layout: start date, duration, fill and text
    /// colour, and label.
    /// </summary>
    public sealed class VertragHelper
    {
        public DateTime Beginn;
        public AlterErgebnis Dauer;

        public XColor BgColor;
        public XColor FgColor;

        public string Text;
    }
    /// <summary>
    /// Keeps the computed years and the DrawingArea_NEU that every drawing method of this chart
    /// uses.
    /// </summary>
    public sealed class RuhestandsdisplayChart6Vertragsansicht
    {
        InvestitionsRechnerErgebnis ergebnis;

        InvestitionsRechner.InvestitionsRechner rechner;

        List<GuenstigerpruefungErgebnisse> jahre;

        Fall fall;

        int jahr_anfang;
        /// <summary>
        /// Retirement offsets from jahr_anfang: the one chosen as earlier (_ab_jahr_anfang), the
        /// client's (_kunde) and the partner's (_partner). The per-person offsets position each
        /// person's retirement label.
        /// </summary>
        int jahr_renteneintritt_ab_jahr_anfang;
        int jahr_renteneintritt_ab_beginn_plus_x_kunde;
        int jahr_renteneintritt_ab_beginn_plus_x_partner;
        int jahr_ende;
        int jahr_renteneintritt;
        int jahr_renteneintritt_1;
        int jahr_renteneintritt_2;
        int jahre_gesamt;

        bool verheiratet;

        double x_Schritt;
        int virtual_width;

        // Which font to use when drawing stuff #font #fonts
        XFont amortizationschart_additional_text_font = new XFont("Arial", 8.0f, XFontStyle.Regular); // Chartbeschriftung, very small
        XFont amortizationschart_additional_text_fontA = new XFont("Arial", 7.0f, XFontStyle.Regular); // Chartbeschriftung, very small

        DrawingArea_NEU Chartzeichner;

        bool draw_chart = true;

        /// <summary>
        /// Generates the chart to be drawn
        /// </summary>
        /// <param name="drawing_rect">Which piece of paper should be taken for drawing?</param>
        /// <param name="ergebnis">Financial amortization to be drawn in this chart</param>
        public RuhestandsdisplayChart6Vertragsansicht(DWrapper graphics, XRect drawing_rect, InvestitionsRechnerErgebnis ergebnis, ErgebnisRuhestandsplanung ergebnisRP, List<GuenstigerpruefungErgebnisse> jahre, InvestitionsRechner.InvestitionsRechner rechner, Fall fall, bool verheiratet)
        {
            this.fall = fall;
            this.verheiratet = verheiratet;

            this.Chartzeichner = new DrawingArea_NEU(drawing_rect, new PdfCentimeterDrawer_NEU(graphics), DrawingArea_NEU.eOrientation.bottom_top);

            this.rechner = rechner;
            this.ergebnis = ergebnis;

            this.jahre = jahre;

            jahr_anfang = ergebnis.ErstesJahr;
            jahr_ende = ergebnis.LetztesJahr;
            jahre_gesamt = jahr_ende - jahr_anfang;

            // Same validity check as in the other chart: a year below 1900 or an empty or reversed
            // span leaves draw_chart false before any partner data is read.
            jahr_renteneintritt_1 = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(this.fall.Kunde.Rentenangaben).Year;

            if (jahr_renteneintritt_1 < 1900
                || jahr_anfang < 1900
                || jahr_ende <= jahr_anfang
                || jahre_gesamt < 1)
            {
                draw_chart = false;
                return;
            }

            jahr_renteneintritt_2 = Rentenangaben.RentenbeginnZeitpunktFuerBerechnung(this.fall.Partner.Rentenangaben).Year;

            jahr_renteneintritt_ab_beginn_plus_x_kunde = jahr_renteneintritt_1 - jahr_anfang;

            jahr_renteneintritt_ab_beginn_plus_x_partner = jahr_renteneintritt_2 - jahr_anfang;

            // The client's year is used when single or retiring strictly earlier. Otherwise the
            // partner's is used, which also covers equal years.
            if ((!verheiratet) || (jahr_renteneintritt_1 < jahr_renteneintritt_2))
            {
                jahr_renteneintritt = jahr_renteneintritt_1;
                jahr_renteneintritt_ab_jahr_anfang = jahr_renteneintritt_1 - jahr_anfang;
            }
            else
            {
                jahr_renteneintritt = jahr_renteneintritt_2;
                jahr_renteneintritt_ab_jahr_anfang = jahr_renteneintritt_2 - jahr_anfang;
            }

            // Rejects a retirement before the first year. For example, first year 2024 and
            // retirement 2022 give an offset of -2.
            if (jahr_renteneintritt < 0
                || jahr_renteneintritt_ab_jahr_anfang < 0)
            {
                draw_chart = false;
                return;
            }

            x_Schritt = 0.0f;

            // Because x_Schritt is 0, the first branch applies and virtual_width is the year span.
            // For example, 2024..2064 gives 40.
            virtual_width = x_Schritt == 0 ? jahr_ende - jahr_anfang : jahr_ende - jahr_anfang + (int)x_Schritt;
        }
        public void Draw()
        {
            if (draw_chart == false)
                return;
            this.DrawTimeLine();
            this.DrawTimeLineTexts();
            DrawVertraege2();
        }
        /// <summary>
        /// First turns each contract into a VertragHelper with adjusted start and colours. Then it
        /// sizes rows and font from the contract count and draws one bar per row, placing each
        /// label inside, right of or left of its bar.
        /// </summary>
        private void DrawVertraege2()
        {
            List<VertragHelper> textListe = new List<VertragHelper>();

            for (int i = 0; i < ergebnis.RuhestandsdisplayChart.Vertraege.Count; i++)
            {
                VertragHelper helfer = new VertragHelper();
                helfer.Beginn = ergebnis.RuhestandsdisplayChart.Vertraege[i].VertragsBeginn;
                helfer.Dauer = ergebnis.RuhestandsdisplayChart.Vertraege[i].Dauer.DeepCopy();
                helfer.Text = ergebnis.RuhestandsdisplayChart.Vertraege[i].Beschriftung;

                // Datum darf nicht in der Vergangenheit liegen
                if (helfer.Beginn.Year < fall.Prognosedatum.Year)
                {
                    helfer.Beginn = fall.Prognosedatum;
                    helfer.Dauer = AlterErgebnis.Erstelle(fall.Prognosedatum, ergebnis.RuhestandsdisplayChart.Vertraege[i].Ende, true);
                }

                // Contracts with a VorsorgeFP24ID are coloured by layer (Schicht1, Schicht2, any
                // other). Contracts without one get a separate fixed colour with white text.
                if (!string.IsNullOrEmpty(ergebnis.RuhestandsdisplayChart.Vertraege[i].VorsorgeFP24ID))
                {
                    if (ergebnis.RuhestandsdisplayChart.Vertraege[i].Schicht == eSchicht.Schicht1)
                    {
                        helfer.BgColor = XColor.FromArgb(255, 102, 0);
                        helfer.FgColor = XColors.White;
                    }
                    else if (ergebnis.RuhestandsdisplayChart.Vertraege[i].Schicht == eSchicht.Schicht2)
                    {
                        helfer.BgColor = XColor.FromArgb(158, 163, 113);
                        helfer.FgColor = XColors.White;
                    }
                    else
                    {
                        helfer.BgColor = XColor.FromArgb(191, 255, 1);
                        helfer.FgColor = XColors.Black;
                    }
                }
                else
                {
                    helfer.BgColor = XColor.FromArgb(158, 0, 0);
                    helfer.FgColor = XColors.White;
                }
                textListe.Add(helfer);
            }

            // Row height: 7 for up to 13 contracts, 5 for 14 to 20, 4 above 20. For example, 20
            // contracts × 5 fill exactly 100 units.
            double vertragHoehe = 7;
            if (textListe.Count > 20)
            {
                vertragHoehe = 4;
            }
            else if (textListe.Count > 13)
            {
                vertragHoehe = 5;
            }

            // With 7 or fewer contracts the virtual height is halved to 50, so each row takes
            // twice the paper height. For example, 5 rows × 7 = 35 of 50 units, which is 70% of
            // the rectangle.
            double divisor = 1;
            if (textListe.Count <= 7)
            {
                divisor = 2;
            }

            // Setze virtuelle Koordinaten
            Chartzeichner.SetVirtualSize(virtual_width, 100 / divisor, false);
            // Merke das alte Font
            XFont oldFont = Chartzeichner.GetDrawer().TextFont;

            // The font shrinks from 6.5 to 5 along with the smallest row height. The previous font
            // saved above is restored after the loop.
            double helferSchriftSize = 6.5;
            if (textListe.Count > 20)
            {
                helferSchriftSize = 5;
            }

            XFont familyFont = new XFont("Open Sans", helferSchriftSize);

            // Setze das font, Text wird innerhalb des Rahmens gequetscht
            Chartzeichner.SetFont(familyFont);

            // Zeichne Vertragsrahmen
            for (int i = 0; i < textListe.Count; i++)
            {
                VertragHelper helfer = textListe[i];

                // x is the start year's offset plus the duration in whole years; the x_Schritt
                // terms are zero. For example, start 2030, first year 2024 and 10 years give
                // 6..16.
                double xBeginn = helfer.Beginn.Year - jahr_anfang + x_Schritt / 2;
                double xEnde = xBeginn + helfer.Dauer.Jahre + x_Schritt / 2;

                // Row i spans i × h to (i+1) × h with a 0.5 margin on each side. For example, h =
                // 7 and i = 2 give 14.5..20.5.
                double yOben = (i) * vertragHoehe + 0.5;
                double yUnten = (i + 1) * vertragHoehe - 0.5;

                XPoint oben = new XPoint(xBeginn, yOben);
                XPoint unten = new XPoint(xEnde, yUnten);

                XRect rechteck = new XRect(oben, unten);

                // Füllung und Umrandung
                Chartzeichner.ChangeColor(helfer.BgColor);
                Chartzeichner.DrawFilledRect(rechteck);

                // Zeichne Text
                double textbreite = Chartzeichner.GetDrawer().MeasureTextWidth(helfer.Text);

                if (textbreite < Chartzeichner.virtual_x_distance_to_real_x_distance(helfer.Dauer.Jahre))
                {
                    Chartzeichner.TextColor = helfer.FgColor;
                    Chartzeichner.DrawVCenteredTextBlockNeu(rechteck, helfer.Text, XParagraphAlignment.Center);

                }
                else if (textbreite < Chartzeichner.virtual_x_distance_to_real_x_distance(virtual_width - xEnde))
                {
                    Chartzeichner.TextColor = XColors.Black;

                    rechteck = new XRect(new XPoint(xEnde + Chartzeichner.real_x_distance_to_virtual_x_distance(0.3), yOben), new XPoint(xEnde + 100, yUnten));
                    Chartzeichner.DrawVCenteredTextBlockNeu(rechteck, helfer.Text, XParagraphAlignment.Left);
                }
                else
                {
                    Chartzeichner.TextColor = XColors.Black;

                    rechteck = new XRect(new XPoint(-100, yOben), new XPoint(xBeginn - Chartzeichner.real_x_distance_to_virtual_x_distance(0.3), yUnten));
                    Chartzeichner.DrawVCenteredTextBlockNeu(rechteck, helfer.Text, XParagraphAlignment.Right);
                }
            }

            // Setze das alte Font
            Chartzeichner.SetFont(oldFont);

            // Setze die Ausrichtung auf links
            Chartzeichner.SetParagraphAlignment(XParagraphAlignment.Left);
        }
        double real_x_distance_to_virtual_x_distance(double distance)
        {
            return Chartzeichner.real_x_distance_to_virtual_x_distance(distance);
        }
        void DrawTimeLine()
        {
            // Uses the year-span grid, so the bar and arrow scale with the data. The 0.5 and 1.0
            // overhangs are converted from drawer units.
            Chartzeichner.SetVirtualSize(virtual_width, 100, false);

            XPoint start = new XPoint(real_x_distance_to_virtual_x_distance(0.5f) * -1.0f, -5);
            XPoint end = new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(0.5f), 0);

            XRect rect = new XRect(start, end);

            Chartzeichner.ChangeColor(XColors.DarkBlue, XColors.Blue);
            Chartzeichner.DrawFilledRect(rect);

            // Arrow
            List<XPoint> points = new List<XPoint>();

            points.Add(new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(0.5f), -7));
            points.Add(new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(0.5f), 2));
            points.Add(new XPoint(virtual_width + real_x_distance_to_virtual_x_distance(1.0f), -2.5f));

            Chartzeichner.ChangeColor(XColors.Blue, XColors.Blue);
            Chartzeichner.DrawPoligon(points);
        }
        void DrawTimeLineTexts()
        {
            Chartzeichner.SetFont(amortizationschart_additional_text_font);
            // Unlike the summary chart, labels here sit at real year offsets on the virtual_width
            // grid. The first year is at 0, the retirement year at its offset and the last year at
            // the span, all centred in the bar at y -2.5.
            Chartzeichner.SetVirtualSize(virtual_width, 100, false);

            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.center);

            XPoint text_point = new XPoint(0.0f, -2.5f);
            Chartzeichner.DrawText(text_point, jahr_anfang.ToString(), XColors.White);

            XPoint text_point_renteneintritt = new XPoint(jahr_renteneintritt_ab_jahr_anfang + x_Schritt / 2, -2.5f);
            Chartzeichner.DrawText(text_point_renteneintritt, (jahr_anfang + jahr_renteneintritt_ab_jahr_anfang).ToString(), XColors.White);

            XPoint text_point_ende = new XPoint(jahr_ende - jahr_anfang + x_Schritt, -2.5f);
            Chartzeichner.DrawText(text_point_ende, jahr_ende.ToString(), XColors.White);


            // Overall phase durations are drawn in black above the bar (y -7.125). They are
            // centred in the halves before and after the retirement label.
            XPoint text_point_phase = new XPoint(text_point_renteneintritt.X / 2, -7.125f);
            string text = "Ansparphase: " + rechner.Ergebnis.DauerAnsparphase;
            Chartzeichner.DrawText(text_point_phase, text, XColors.Black);


            text_point_phase = new XPoint(text_point_renteneintritt.X + (text_point_ende.X - text_point_renteneintritt.X) / 2, -7.125f);
            text = "Auszahlungsphase: " + rechner.Ergebnis.DauerEntnahmephase;
            Chartzeichner.DrawText(text_point_phase, text, XColors.Black);


            // Names start left of the first-year label by the width of "20" converted to virtual
            // units. The client is drawn at y -9.5 and the partner, only when married, at -16.5.
            text_point.X -= Chartzeichner.real_x_distance_to_virtual_x_distance(Chartzeichner.GetDrawer().MeasureTextWidth("20"));

            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.left);
            text_point.Y -= 7;

            Chartzeichner.DrawText(text_point, fall.Kunde.Ergebnisse.VollerNameMitAnrede + " (Kunde)", XColors.White);

            text_point.Y -= 7;

            if (verheiratet)
            {
                Chartzeichner.DrawText(text_point, fall.Partner.Ergebnisse.VollerNameMitAnrede + " (Ehepartner)", XColors.White);
            }


            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.center);
            // temp is the width of "20" in virtual units and serves as padding. begintmin and
            // endemin are where each name ends, and beginnplus and endeplus are where each
            // retirement label begins. themin and themax are where the retirement labels end, and
            // end and end2 are where the last-year labels begin, each corrected by the padding.
            double temp = Chartzeichner.real_x_distance_to_virtual_x_distance(Chartzeichner.GetDrawer().MeasureTextWidth("20"));

            double begintmin = Chartzeichner.real_x_distance_to_virtual_x_distance(Chartzeichner.GetDrawer().MeasureTextWidth(fall.Kunde.Ergebnisse.VollerNameMitAnrede + " (Kunde)")) - temp;
            double endemin = Chartzeichner.real_x_distance_to_virtual_x_distance(Chartzeichner.GetDrawer().MeasureTextWidth(fall.Partner.Ergebnisse.VollerNameMitAnrede + " (Partner)")) - temp;

            double beginnplus = jahr_renteneintritt_ab_beginn_plus_x_kunde + x_Schritt / 2 - temp;
            double endeplus = jahr_renteneintritt_ab_beginn_plus_x_partner + x_Schritt / 2 - temp;

            double themin = jahr_renteneintritt_ab_beginn_plus_x_kunde + x_Schritt / 2 + temp;
            double themax = jahr_renteneintritt_ab_beginn_plus_x_partner + x_Schritt / 2 + temp;

            double end = ergebnis.LetztesJahrKunde - jahr_anfang + x_Schritt - temp;
            double end2 = ergebnis.LetztesJahrPartner - jahr_anfang + x_Schritt - temp;

            // Nudges the partner's retirement label by half a step toward the later side. With
            // x_Schritt at 0 this shift is zero.
            if (jahr_renteneintritt_ab_beginn_plus_x_partner > jahr_renteneintritt_ab_beginn_plus_x_kunde)
            {
                endeplus += x_Schritt / 2;
                themax += x_Schritt / 2;
            }
            else
            {
                endeplus -= x_Schritt / 2;
                themax -= x_Schritt / 2;
            }

            // Free space between name and retirement label for each person, and between the
            // client's retirement and last-year labels.
            double minimumSpatium = beginnplus - begintmin;
            double minimumSpatium2 = endeplus - endemin;
            double minimumSpatium3 = end - themin;

            string txt_ansparphase = "Ansparphase: " + fall.Kunde.Rentenangaben.Ergebnisse.DauerBisRentenbeginn;
            string txt_ansparphase2 = "Ansparphase: " + fall.Partner.Rentenangaben.Ergebnisse.DauerBisRentenbeginn;

            string txt_entnahmephase = "Auszahlungsphase: " + fall.Kunde.Rentenangaben.Ergebnisse.DauerRente;
            string txt_entnahmephase2 = "Auszahlungsphase: " + fall.Partner.Rentenangaben.Ergebnisse.DauerRente;

            // Widths come from fixed sample strings, not from the actual texts, so the fit test
            // does not depend on each person's durations.
            double textwidth1 = Chartzeichner.real_x_distance_to_virtual_x_distance(Chartzeichner.GetDrawer().MeasureTextWidth("Ansparphase: 88 Jahre, 8 Monate"));
            double textwidth2 = Chartzeichner.real_x_distance_to_virtual_x_distance(Chartzeichner.GetDrawer().MeasureTextWidth("Auszahlungsphase: 88 Jahre, 8 Monate"));

            // Per-person phase durations are drawn only if all gaps exceed the sample widths.
            // Otherwise none of them are drawn. Each text is centred in its gap, for the client at
            // y -9.5 and the partner at -16.5.
            if (minimumSpatium > textwidth1 && minimumSpatium2 > textwidth1 && minimumSpatium3 > textwidth2 && minimumSpatium3 > textwidth2)
            {
                Chartzeichner.DrawText(new XPoint((begintmin + beginnplus) / 2, -9.5), txt_ansparphase, XColors.White);
                Chartzeichner.DrawText(new XPoint((themin + end) / 2, -9.5), txt_entnahmephase, XColors.White);

                if (verheiratet)
                {
                    Chartzeichner.DrawText(new XPoint((endemin + endeplus) / 2, -9.5 - 7), txt_ansparphase2, XColors.White);
                    Chartzeichner.DrawText(new XPoint((themax + end2) / 2, -9.5 - 7), txt_entnahmephase2, XColors.White);
                }
            }

            // The client's retirement year is drawn at its own offset in the client row (y -9.5).
            // The partner's goes in the partner row, with the same half-step nudge as above, and
            // only when married.
            text_point = new XPoint(jahr_renteneintritt_ab_beginn_plus_x_kunde + x_Schritt / 2, -2.5f);
            Chartzeichner.SetTextAlignment(DrawingArea_NEU.VAlignment.center, DrawingArea_NEU.HAlignment.center);

            text_point.Y -= 7;

            Chartzeichner.DrawText(text_point, jahr_renteneintritt_1.ToString(), XColors.White);

            text_point.Y -= 7;

            text_point.X = jahr_renteneintritt_ab_beginn_plus_x_partner + x_Schritt / 2;
            if (jahr_renteneintritt_ab_beginn_plus_x_partner > jahr_renteneintritt_ab_beginn_plus_x_kunde)
            {
                text_point.X += x_Schritt / 2;
            }
            else
            {
                text_point.X -= x_Schritt / 2;
            }
            if (verheiratet)
            {
                Chartzeichner.DrawText(text_point, jahr_renteneintritt_2.ToString(), XColors.White);
            }

            // Each person's last year is drawn at its offset in that person's row. The partner's
            // is drawn only when married.
            text_point = new XPoint(ergebnis.LetztesJahrKunde - jahr_anfang + x_Schritt, -9.5);
            Chartzeichner.DrawText(text_point, ergebnis.LetztesJahrKunde.ToString(), XColors.White);

            text_point = new XPoint(ergebnis.LetztesJahrPartner - jahr_anfang + x_Schritt, -9.5 - 7);
            if (verheiratet)
            {
                Chartzeichner.DrawText(text_point, ergebnis.LetztesJahrPartner.ToString(), XColors.White);
            }
        }
    }
}
