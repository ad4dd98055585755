/*
 * Draws the retirement chart: the timeline arrows, the capital areas before and after the start of
 * payouts, the stacked capital bar at that start, the difference columns, and the yearly income
 * and expense columns. The methods share fields rather than passing values. DrawRuhestandArea,
 * DrawDifferenz and DrawEinAusgabenPfeile each overwrite pixel_pro_jahr with their own scale.
 * DrawDifferenz also sets ArrowSurface, and DrawDifferenz and DrawEinAusgaben set BiggestValue.
 * Methods that only read these fields, such as DrawKlassischPfeil and DrawEinAusgaben, use
 * whatever the last writer left. Index A_zu_B splits every year list into the part left of the bar
 * and the part right of it.
 */
using Finanzplaner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Microsoft.Win32;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Effects;


namespace Steuerelemente {
    internal sealed partial class fpChart_Ruhestandsdisplay : Control {

        #region Private Methoden
        #region Pfeil Klassisch
        /// <summary>
        /// Draws the navy timeline arrow and labels it along its vertical middle ty. y is the lower
        /// edge of the arrowhead and x the start of the year range. pixel_pro_jahr must already be
        /// set, because every horizontal label position is derived from it.
        /// </summary>
        private void DrawKlassischPfeil(double x, double y, bool endjahrVerschieben = false) {
            // w is the pixel width of the years before payouts start and ww the width of the
            // payout years. For example, at 20 px per year and A_zu_B = 25, w is 500.
            double w = pixel_pro_jahr * A_zu_B;
            double ww = pixel_pro_jahr * A_zu_C;
            // Centres the payout-start year over the middle of the bar column, nudged 4 px left.
            double tx = x + w + BalkenWidth * 0.5 - 4;
            double ty = y - ArrowheadHeight * 0.5;
            double endjahrX = x + ArrowValueWidth;
            // When endjahrVerschieben is set the end-year label moves 35 px left, e.g. under a narrower arrowhead.
            if (endjahrVerschieben) { endjahrX -= 35; }
            // The outline runs from the shaft's lower-left corner to the right, down to the
            // arrowhead's lower corner, out to the tip, and back along the upper edges. The last
            // point repeats the first to close the shape. The shaft reaches 20 px beyond both ends
            // of the value range.
            var pp = new PointCollection();
            pp.Add(new Point(x - 20, y - ArrowheadUnitHeight));
            pp.Add(new Point(x + ArrowValueWidth + 20, y - ArrowheadUnitHeight));
            pp.Add(new Point(x + ArrowValueWidth + 20, y));

            // Tip of the arrow: ArrowWidth to the right of x, at half the arrowhead height.
            pp.Add(new Point(x + ArrowWidth, y - ArrowheadHeight * 0.5));

            pp.Add(new Point(x + ArrowValueWidth + 20, y - ArrowheadHeight));
            pp.Add(new Point(x + ArrowValueWidth + 20, y - ArrowheadHeight + ArrowheadUnitHeight));
            pp.Add(new Point(x - 20, y - ArrowheadHeight + ArrowheadUnitHeight));
            pp.Add(new Point(x - 20, y - ArrowheadUnitHeight));
            var pen = new FiPoPen(new SolidColorBrush(Colors.Navy), new SolidColorBrush(Colors.Black), 0);
            DrawObject(Graphics.DrawObject(pen, pp, x - 20, y - ArrowheadUnitHeight));
            // A birth year of 0 or 1 counts as unset and gets no label. Otherwise it sits
            // right-aligned 10 px left of x, in the part of the shaft before the range.
            if (GeburtsJahr > 1) {
                DrawObject(Graphics.DrawString(GeburtsJahr.ToString(), ArialWhite, x - 10, ty, DrawStringPositionH.Right, DrawStringPositionV.Center));
            }
            // The start year is right-aligned so that it ends eight years into the range.
            DrawObject(Graphics.DrawString(StartJahr.ToString(), ArialWhite, x + 8 * pixel_pro_jahr, ty, DrawStringPositionH.Right, DrawStringPositionV.Center));
            DrawObject(Graphics.DrawString(RentenbeginnMin.ToString(), ArialWhite, tx, ty, DrawStringPositionH.Center, DrawStringPositionV.Center));
            DrawObject(Graphics.DrawString(VerrentungsendeMax.ToString(), ArialWhite, endjahrX, ty, DrawStringPositionH.Center, DrawStringPositionV.Center));
            // w2 is the middle of the accumulation part, moved 5 years right. w3 lies past the
            // pension start in the payout part, 10 years back plus half the payout width plus 40
            // px.
            double w2 = x + (w * 0.5) + (5 * pixel_pro_jahr);
            double w3 = x + w - (10 * pixel_pro_jahr) + (ww * 0.5) + 40;
            var asparphase = "Ansparphase: " + RuhestandsdisplayModel.DauerAnsparphase.ToShortString(false);
            var auszahlphase = "Auszahlungsphase: " + RuhestandsdisplayModel.DauerEntnahmephase.ToShortString(false);
            if (w < 180) { asparphase = "Ansparphase: " + RuhestandsdisplayModel.DauerAnsparphase.ToShortString(false); }
            // Below 140 px the "Ansparphase: " prefix is dropped and only DauerBisRentenbegin is
            // shown.
            if (w < 140) { asparphase = DauerBisRentenbegin.ToShortString(false); }
            DrawObject(Graphics.DrawString(asparphase, ArialWhite, w2, ty, 170, DrawStringPositionH.Center, DrawStringPositionV.Center));
            DrawObject(Graphics.DrawString(auszahlphase, ArialWhite, w3, ty, DrawStringPositionH.Center, DrawStringPositionV.Center));
        }
        #endregion Pfeil Klassisch

        #region Weitere Methoden

        /// <summary>
        /// Paints the capital curves as filled areas, draws the stacked capital bar at the payout
        /// start, and adds year tick marks along ArrowSurface. The method first recomputes
        /// pixel_pro_jahr, so every later position in it uses this scale.
        /// </summary>
        private void DrawRuhestandArea() {
            double meinWidth = this.ArrowWidth - this.ArrowheadWidth;
            // The shaft width minus the bar column is spread over A_zu_C years. For example,
            // ArrowWidth 900, ArrowheadWidth 60 and BalkenWidth 40 give 800 px; with A_zu_C = 40
            // that is 20 px per year.
            pixel_pro_jahr = (meinWidth - this.BalkenWidth) / A_zu_C;
            double w = pixel_pro_jahr * A_zu_B;
            // Transparent fill with a dotted white outline, used only for the desired-savings
            // curve.
            FiPoPen pen1 = new FiPoPen(Colors.Transparent, Colors.White, 2) { Dotted = true };

            FiPoPen penRot1 = new FiPoPen(FiPoGraphics.getLinearGradientBrushTriCoPercent(Red, Red, Colors.OrangeRed, 30), Colors.Transparent);
            FiPoPen penRot2 = new FiPoPen(FiPoGraphics.getLinearGradientBrushTriCoPercent(Colors.OrangeRed, Red, Red, 30), Colors.Transparent);
            FiPoPen penGruen1 = new FiPoPen(FiPoGraphics.getLinearGradientBrushTriCoPercent(Colors.LightGreen, Colors.Green, Colors.Green, 60), Colors.Transparent);
            FiPoPen penGruen2 = new FiPoPen(FiPoGraphics.getLinearGradientBrushTriCoPercent(Colors.Green, Colors.LightGreen, Colors.LightGreen, 30), Colors.Transparent);

            FiPoPen penOrange = new FiPoPen(FiPoGraphics.getLinearGradientBrushTriCoPercent(Colors.Orange, Colors.Orange, Colors.Yellow, 70), Colors.Transparent);

            // CheckRight is true only if some item lies past index A_zu_B. That also guarantees
            // the list has an item at A_zu_B, so VerrentungskapitalWunschsparrate[A_zu_B] below is
            // in range.
            if (CheckRight(Versorgungsluecke)) {
                DrawAreaRight(Versorgungsluecke, penOrange, VerrentungskapitalGesamt);
            }
            if (CheckRight(Verrentungskapital)) {
                // The third argument is the height of the area's left edge. The three sums follow
                // the stacked bar drawn below: Einmalanlage plus liquid assets, then plus
                // Kapitalbedarf, then the total.
                DrawAreaRight(Verrentungskapital, penRot1, Nettoeinkuenfte_zum_Rentenbeginn + AblaufleistungEinmalanlage + Kapitalbedarf);
            }
            if (CheckRight(KapitalKontoIst)) {
                DrawAreaRight(KapitalKontoIst, penGruen2, Nettoeinkuenfte_zum_Rentenbeginn + AblaufleistungEinmalanlage);
            }
            if (CheckRight(VerrentungskapitalWunschsparrate)) {
                // The wish curve starts at its own value at A_zu_B and takes the wunsch path,
                // which is shifted 2 px and skips zero points.
                DrawAreaRight(VerrentungskapitalWunschsparrate, pen1, VerrentungskapitalWunschsparrate[A_zu_B].Value, true);
            }

            //============ Kapital Ansparphase
            if (CheckLeft(KapitalKontoAnsparphase))
                DrawAreaLeft(KapitalKontoAnsparphase, penRot2);
            // The two left areas are tested and drawn separately, so either one can appear alone.
            if (CheckLeft(KapitalKontoAnsparphaseKapitalbedarf))
                DrawAreaLeft(KapitalKontoAnsparphaseKapitalbedarf, penGruen1);

            // The part of the total not covered by the other three bar segments. For example,
            // total 50,000 − 20,000 − 10,000 − 5,000 gives 15,000.
            double _diff = VerrentungskapitalGesamt - Kapitalbedarf - AblaufleistungEinmalanlage - Nettoeinkuenfte_zum_Rentenbeginn;

            //==========Verrentungskapital
            if (Versorgungsluecke!.Count > A_zu_B) {
                FipoRuhestandsdisplayTooltipItem tt_barwerte = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisBarwerte);
                FipoRuhestandsdisplayTooltipItem tt_kapitalBedarf = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisKapitalBedarf);
                FipoRuhestandsdisplayTooltipItem tt_Einmalanlage = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisEinmalanlage);
                FipoRuhestandsdisplayTooltipItem tt_Liquidevermoegen = new FipoRuhestandsdisplayTooltipItem(RuhestandsdisplayModel.HinweisLiquidesVermoegen);

                FiPoPen _pen = new FiPoPen(FiPoGraphics.getLinearGradientBrush(ColorHelp.ConvertStringToColor("#ff00a000"), ColorHelp.FromRgb(0, (byte)(Colors.Green.G + 60), 0), false), new SolidColorBrush(Colors.Black), 0.2);
                // _columnValue is the running top of the stack, so each DrawBalken call gets the
                // cumulative height plus its own segment. With Einmalanlage 10,000, liquid assets
                // 5,000, Kapitalbedarf 20,000 and _diff 15,000, the calls get (10,000, 10,000),
                // (15,000, 5,000), (35,000, 20,000) and (50,000, 15,000).
                double _columnValue = 0;

                // Segments with zero or negative values are skipped and add nothing to the running
                // top.
                if (AblaufleistungEinmalanlage > 0) {
                    _columnValue = AblaufleistungEinmalanlage;
                    DrawBalken(_columnValue, AblaufleistungEinmalanlage, _pen,"Einmalanlage", tt_Einmalanlage);
                }
                if (Nettoeinkuenfte_zum_Rentenbeginn > 0) {
                    _columnValue += Nettoeinkuenfte_zum_Rentenbeginn;
                    DrawBalken(_columnValue, Nettoeinkuenfte_zum_Rentenbeginn, _pen, "Liquides Vermögen", tt_Liquidevermoegen);
                }
                if (Kapitalbedarf > 0) {
                    _columnValue += Kapitalbedarf;
                    FiPoPen _pen1 = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Red, Color.FromArgb(255, 255, 150, 150), false), new SolidColorBrush(Colors.Black), 0.2);
                    DrawBalken(_columnValue, Kapitalbedarf, _pen1,"Kapitalbedarf", tt_kapitalBedarf);
                }
                if (_diff > 0) {
                    _columnValue += _diff;
                    FiPoPen _pen2 = new FiPoPen(FiPoGraphics.getLinearGradientBrush(ColorHelp.FromRgb(255, 150, 0), ColorHelp.FromRgb(255, 150, 50), false), new SolidColorBrush(Colors.Black), 0.2);
                    DrawBalken(_columnValue, _diff, _pen2, "vorh. Nettobarwert", tt_barwerte);
                }
            }

            // A Versorgungsluecke without an item at A_zu_B counts as zero.
            double _value = Versorgungsluecke!.Count > A_zu_B ? Versorgungsluecke![A_zu_B].Value : 0;
            // Values up to 0.1 count as empty, so rounding leftovers get no label. Because _value
            // is 0 when the list is too short, the indexer below is always in range.
            if (_value > 0.1) {
                // The label moves right by one pixel_pro_monat for each month of the desired start
                // date.
                double addMonth = pixel_pro_monat * RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K.Month;
                // The label's top edge sits at the item's Y above ArrowSurface.
                double _y = ArrowSurface - Versorgungsluecke![A_zu_B].Y;
                DrawObject(Graphics.DrawString("Erf. Verrentungskapital\n" + String.Format("{0:#,0} €", _value), new FiPoFont("Arial", 10, fpColors.Black, FontWeights.Bold), ArrowX + w + (BalkenWidth * 0.5) + addMonth, _y, BalkenWidth * 2, DrawStringPositionH.Center, DrawStringPositionV.Top));
            }
            // With a start month after January, a tick is also drawn at index A_zu_B, the start
            // year itself. Otherwise ticks stop one year earlier.
            if (RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K.Month > 0) {
                // kleine Striche bis jeweiligen Monat
                for (int i = 0; i < A_zu_B + 1; i++) {
                    double _myx = ArrowX + (pixel_pro_jahr * i);
                    DrawObject(Graphics.DrawLine(BlackPen, new Point(_myx, ArrowSurface), new Point(_myx, ArrowSurface - 4)), false);
                }
            }
            else {
                for (int i = 0; i < A_zu_B; i++) {
                    double _myx = ArrowX + (pixel_pro_jahr * i);
                    DrawObject(Graphics.DrawLine(BlackPen, new Point(_myx, ArrowSurface), new Point(_myx, ArrowSurface - 4)), false);
                }
            }
            // Ticks right of the bar are offset by BalkenWidth plus w. They start one year in and
            // run through B_zu_C + 1.
            for (int i = 1; i <= B_zu_C + 1; i++) {
                double _myx = ArrowX + BalkenWidth + w + (pixel_pro_jahr * i);
                DrawObject(Graphics.DrawLine(BlackPen, new Point(_myx, ArrowSurface), new Point(_myx, ArrowSurface - 4)), false);
            }
        }

        /// <summary>
        /// Builds a filled polygon for the part of a yearly series that lies after index A_zu_B. It
        /// starts with a 2 px wide vertical edge at the payout-start month, Faktor × val high, then
        /// follows the item points. The polygon is drawn only if the Y values of the whole list do
        /// not sum to zero.
        /// </summary>
        private void DrawAreaRight(List<FiPoRuhestandsdisplayItem> list, FiPoPen pen, double val, bool wunsch = false) {
            double _final = 0;
            // _x_time is the end of the start year, and diff steps back by the months left in that
            // year. For example, month 3 at 4 px per month gives diff = 36 px.
            double diff = pixel_pro_monat * (12 - GewuenschterRentenbeginnZeitpunkt_Ges.Month);
            double jahr_lang = A_zu_B + 1;
            // The wish curve is moved a further 2 px left.
            if (wunsch) diff += 2;

            if (list.Count > 0) {
                PointCollection _pc = new PointCollection();
                double _x_time = ArrowX + BalkenWidth + (pixel_pro_jahr * jahr_lang);
                // Four points: the bottom and top of a 2 px edge. The item points are then
                // appended after them.
                _pc.Add(new Point(_x_time - diff - 2, ArrowSurface));
                _pc.Add(new Point(_x_time - diff, ArrowSurface));
                _pc.Add(new Point(_x_time - diff - 2, ArrowSurface - (Faktor * val)));
                _pc.Add(new Point(_x_time - diff, ArrowSurface - (Faktor * val)));
                if (!wunsch) {
                    for (int i = 0; i < list.Count; i++) {
                        var item = list[i];
                        // Only items whose X lies past A_zu_B become points. Their x is offset by
                        // BalkenWidth so they sit to the right of the bar column.
                        if (item.X > A_zu_B) _pc.Add(new Point(ArrowX + BalkenWidth + (item.X) * pixel_pro_jahr, ArrowSurface - item.Y));
                        // Y values before the start also count toward _final. Only the drawing
                        // depends on it.
                        _final += item.Y;
                    }
                    if (_final != 0) {
                        DrawObject(Graphics.DrawObject(pen, _pc, ArrowX + (pixel_pro_jahr * A_zu_C) + BalkenWidth, ArrowSurface));
                    }
                }
                else {
                    // anfangX records the x of the first zero-height item after the start and is
                    // passed to DrawObject. It stays 0 if there is none.
                    double anfangX = 0;
                    for (int i = 0; i < list.Count; i++) {
                        var item = list[i];

                        if (item.X > A_zu_B) {
                            if (item.Y != 0) {
                                _pc.Add(new Point(ArrowX + BalkenWidth + (item.X) * pixel_pro_jahr, ArrowSurface - item.Y));
                            }
                            else if (anfangX == 0) {
                                anfangX = ArrowX + BalkenWidth + (item.X) * pixel_pro_jahr;
                            }
                        }
                        _final += item.Y;
                    }
                    if (_final != 0) {
                        // Zero-height items are left out of this polygon.
                        DrawObject(Graphics.DrawObject(pen, _pc, anfangX, ArrowSurface));
                    }
                }
            }
        }

        /// <summary>
        /// Builds the area for the years up to the payout start. It begins at ArrowX on
        /// ArrowSurface and follows every item with X up to A_zu_B. Unlike DrawAreaRight, it draws
        /// even when all values are zero.
        /// </summary>
        private void DrawAreaLeft(List<FiPoRuhestandsdisplayItem> list, FiPoPen pen) {
            double diff = (pixel_pro_monat * GewuenschterRentenbeginnZeitpunkt_Ges.Month);
            // One extra pixel is added to the month offset. For example, month 6 at 4 px per month
            // gives 25 px.
            diff++;
            if (list.Count > 0) {
                PointCollection _pc = new PointCollection();
                _pc.Add(new Point(ArrowX, ArrowSurface));
                double _x = 0;
                double _y = 0;
                for (int i = 0; i < list.Count; i++) {
                    // _x and _y keep the last qualifying item. If there is none, both stay 0.
                    if (list[i].X <= A_zu_B) {
                        _pc.Add(new Point(ArrowX + (list[i].X * pixel_pro_jahr), ArrowSurface - list[i].Y));
                        _x = list[i].X;
                        _y = list[i].Y;
                    }
                }
                // For a start month after January, the area is extended horizontally by the month
                // offset at the last item's height, so it reaches the actual start month.
                if (RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K.Month > 0) {
                    _pc.Add(new Point(ArrowX + (_x * pixel_pro_jahr) + diff, ArrowSurface - _y));
                }
                DrawObject(Graphics.DrawObject(pen, _pc, ArrowX + (A_zu_B * pixel_pro_jahr) + diff, ArrowSurface));
            }
        }
        /// <summary>
        /// Sums Value for list positions below A_zu_B, by index rather than by item X. Negative
        /// values can cancel positive ones, and an empty list gives false.
        /// </summary>
        private bool CheckLeft(List<FiPoRuhestandsdisplayItem> l) {
            double _val = 0;
            for (int i = 0; i < l.Count; i++) {
                if (i < A_zu_B) {
                    var item = l[i];
                    _val += item.Value;
                }
            }
            if (_val > 0) return true;
            else return false;
        }
        /// <summary>
        /// Same as CheckLeft for list positions after A_zu_B. The item at A_zu_B itself is excluded
        /// from both checks.
        /// </summary>
        private bool CheckRight(List<FiPoRuhestandsdisplayItem> l) {
            double _val = 0;
            for (int i = 0; i < l.Count; i++) {
                if (i > A_zu_B) {
                    var item = l[i];
                    _val += item.Value;
                }
            }
            if (_val > 0) return true;
            else return false;
        }

        /// <summary>
        /// Differenzgrafik
        /// </summary>
        private void DrawDifferenz(double x, double y, double arrowWidth, double arrowHeight, double arrowheadWidth, double arrowheadHeight) {
            // w and ww use pixel_pro_jahr as it stands on entry, before this method reassigns it
            // below.
            int preJahre = RentenbeginnMin - StartJahr;
            int postJahre = VerrentungsendeMax - RentenbeginnMin;
            double w = pixel_pro_jahr * preJahre;
            double ww = pixel_pro_jahr * postJahre;
            // The amount the arrowhead sticks out beyond the shaft on each side. For example, a
            // head 80 px high and a shaft 50 px high give 15.
            double unitHeightHead = (arrowheadHeight - arrowHeight) * 0.5;
            double mywidth = arrowWidth - arrowheadWidth;
            double tx = x + w + BalkenWidth * 0.5;
            double ty = y - ArrowheadHeight * 0.5;
            // ArrowSurface becomes the shaft's upper edge. This field is shared with the other
            // drawing methods.
            ArrowSurface = y - arrowheadHeight + unitHeightHead;
            PointCollection pp = new PointCollection();
            pp.Add(new Point(x - 20, y - unitHeightHead));
            pp.Add(new Point(x + mywidth + 20, y - unitHeightHead));
            pp.Add(new Point(x + mywidth + 20, y));
            pp.Add(new Point(x + arrowWidth, y - arrowheadHeight * 0.5));
            pp.Add(new Point(x + mywidth + 20, y - arrowheadHeight));
            pp.Add(new Point(x + mywidth + 20, y - arrowheadHeight + unitHeightHead));
            pp.Add(new Point(x - 20, y - arrowheadHeight + unitHeightHead));
            pp.Add(new Point(x - 20, y - unitHeightHead));

            FiPoPen pen = new FiPoPen(ColorHelp.Navy, Colors.Black, 0.5);

            DrawObject(Graphics.DrawObject(pen, pp, x - 20, y - unitHeightHead));

            // The start and end years sit in the middle of the shaft, at both ends of its value
            // range.
            DrawObject(Graphics.DrawString(StartJahr.ToString(), ArialWhite, ArrowX, ArrowSurface + (ArrowHeight * 0.5), DrawStringPositionH.Center, DrawStringPositionV.Center));
            DrawObject(Graphics.DrawString(VerrentungsendeMax.ToString(), ArialWhite, ArrowX + mywidth, ArrowSurface + (ArrowHeight * 0.5), DrawStringPositionH.Center, DrawStringPositionV.Center));

            // y_top is the shaft's lower edge and height is its upper edge; negative columns hang
            // from the lower edge and positive ones rise from the upper edge.
            double y_top = y - unitHeightHead;
            double height = y - arrowheadHeight + unitHeightHead;
            pixel_pro_jahr = mywidth / A_zu_C;
            FiPoPen redPen = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Red, true, false), Colors.Black, 0.5);
            FiPoPen greenPen = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Green, true, false), Colors.Black, 0.5);
            // Available column height: half the control minus half the arrowhead minus a 30 px
            // margin.
            BiggestValue = (this.Height * 0.5) - (arrowheadHeight * 0.5) - 30;
            DrawObject(Graphics.DrawString(RentenbeginnMin.ToString(), ArialWhite, tx, ty, DrawStringPositionH.Center, DrawStringPositionV.Center));

            double maxWert = 0;
            // Only indices below A_zu_C that exist in Differenz are scanned for the largest
            // absolute value.
            for (int i = 0; i < A_zu_C; i++) {
                if (i <= Differenz!.Count - 1) {
                    if (Math.Abs(Differenz![i].Value) > maxWert) {
                        maxWert = Math.Abs(Differenz![i].Value);
                    }
                }
            }
            double _faktor = BiggestValue / maxWert;
            // This loop runs one index further than the scan, through A_zu_C. Indices past the end
            // of Differenz are skipped.
            for (int i = 0; i <= A_zu_C; i++) {
                double xx = x + (i * pixel_pro_jahr);
                if (i <= Differenz.Count - 1) {
                    if (Differenz[i].Value > 0) {
                        // The value is negated before scaling, so the sign passed to DrawColumn is
                        // the reverse of the value's sign. For example, with BiggestValue 200 and
                        // maxWert 4,000, a value of 2,000 gives −100. Each column is 6 px narrower
                        // than a year.
                        DrawColumn(greenPen, xx, height, -Differenz![i].Value * _faktor, pixel_pro_jahr - 6, StartJahr + i);
                    }
                    else {
                        DrawColumn(redPen, xx, y_top, -Differenz![i].Value * _faktor, pixel_pro_jahr - 6, StartJahr + i);
                    }
                }
            }

            // The two phase labels are centred on each phase. The payout centre also skips the bar
            // column.
            double preRentenMitte = x + (w * 0.5);
            double postRentenMitte = x + w + (ww * 0.5) + BalkenWidth;
            var asparphase = "Ansparphase: " + DauerBisRentenbegin.ToShortString(false);
            var auszahlphase = "Auszahlungsphase: " + DauerRente.ToShortString(false);
            if (w < 180) { asparphase = "Ansparphase: " + DauerBisRentenbegin.ToShortString(false); }
            if (w < 140) { asparphase = DauerBisRentenbegin.ToShortString(false); }
            DrawObject(Graphics.DrawString(asparphase, ArialWhite, preRentenMitte, ty, 170, DrawStringPositionH.Center, DrawStringPositionV.Center));
            DrawObject(Graphics.DrawString(auszahlphase, ArialWhite, postRentenMitte, ty, DrawStringPositionH.Center, DrawStringPositionV.Center));
        }
        /// <summary>
        /// Draws one horizontal bar on the shared arrow geometry. spitze adds the pointed head.
        /// diff_width pulls the right end of the shaft back by that many pixels.
        /// </summary>
        private void DrawPfeilObject(double x, double y, bool spitze, FiPoPen pen, double diff_width = 0) {
            double w = 20;
            // ww is 0, so every "+ ww" leaves the coordinates unchanged.
            double ww = 0;
            PointCollection pp = new PointCollection();
            pp.Add(new Point(x - w, y - ArrowheadUnitHeight));
            pp.Add(new Point(x + ArrowValueWidth + w - diff_width + ww, y - ArrowheadUnitHeight));
            // The arrowhead's base ignores diff_width and always starts at the full length.
            if (spitze) {
                pp.Add(new Point(x + ArrowValueWidth + w + ww, y));
                pp.Add(new Point(x + ArrowWidth + ww, y - ArrowheadHeight * 0.5));
                pp.Add(new Point(x + ArrowValueWidth + w + ww, y - ArrowheadHeight));
            }
            else {
                // Without a tip, the right end flares out to 5 px inside the full arrowhead
                // height, at the shortened x.
                pp.Add(new Point(x + ArrowValueWidth + w - diff_width + ww, y - 5));
                pp.Add(new Point(x + ArrowValueWidth + w - diff_width + ww, y - ArrowheadHeight + 5));
            }
            pp.Add(new Point(x + ArrowValueWidth + w - diff_width + ww, y - ArrowheadHeight + ArrowheadUnitHeight));
            pp.Add(new Point(x - w, y - ArrowheadHeight + ArrowheadUnitHeight));
            pp.Add(new Point(x - w, y - ArrowheadUnitHeight));
            DrawObject(Graphics.DrawObject(pen, pp, x - w, y - ArrowheadUnitHeight));
        }
        /// <summary>
        /// Draws the shared payout arrow with year labels, then the customer bar 20 px below it,
        /// and the partner bar another 20 px below when mitPartner is set. This sets pixel_pro_jahr
        /// to the payout years alone, a scale DrawEinAusgaben then reads.
        /// </summary>
        private void DrawEinAusgabenPfeile(double x, double y, bool mitPartner) {
            // B_zu_C + 1 years share ArrowValueWidth. For example, 600 px over 30 years gives 20
            // px per year.
            pixel_pro_jahr = ArrowValueWidth / (B_zu_C + 1);
            double my = y + 20;
            double y2 = my + 20;
            double ArrowheadHeight_u_05 = my - ArrowheadHeight * 0.5;
            double ArrowheadHeight_u_05_1 = y2 - ArrowheadHeight * 0.5;
            double maxwert2 = B_zu_C;

            double diff = 0;
            double diff2 = 0;
            double diffWidth = 0;
            double diffWidth2 = 0;


            // The bar whose payouts end earlier is shortened. For example, customer 2050, partner
            // 2045 and 10 px per year give diff2 = (2050 − 2045 + 1) × 10 − 5 = 55. With equal
            // years, diff2 is one year minus 5 px.
            if (ZeigePartner) {
                if (Verrentungsende >= VerrentungsendePartner) {
                    diff2 = -((VerrentungsendePartner - Verrentungsende - 1) * pixel_pro_jahr) - 5;
                }
                else {
                    diff = -((Verrentungsende - VerrentungsendePartner - 1) * pixel_pro_jahr) - 5;
                }
            }

            // diffWidth is still 0 here, so the shared arrow gets its full length.
            DrawPfeilObject(x, y, true, PennArrow_Beide, diffWidth);
            DrawPfeilObject(x, my, false, PennArrow_Kunde, diff);

            int step = 2;
            double labelWidth = pixel_pro_jahr;
            // Year labels go every second year. Below 20 px per year they go every fourth year
            // with double the label width.
            if (pixel_pro_jahr < 20) {
                step = 4;
                labelWidth = pixel_pro_jahr * 2;
            }

            for (int i = 0; i <= maxwert2; i++) {
                // xx is the middle of year cell i.
                double xx = ArrowX + (pixel_pro_jahr * i) + (pixel_pro_jahr * 0.5);
                if (i % step == 0) {
                    DrawObject(Graphics.DrawString((RentenbeginnMin + i).ToString(), ArialWhite, xx, y - 10, labelWidth, DrawStringPositionH.Center, DrawStringPositionV.Center));
                }
                // The middle of each end year's cell is recorded for its label. If the year falls
                // outside 0..B_zu_C, the position stays 0.
                if (i + RentenbeginnMin == Verrentungsende) {
                    diffWidth = xx;
                }
                if (i + RentenbeginnMin == VerrentungsendePartner) {
                    diffWidth2 = xx;
                }
            }

            DrawObject(Graphics.DrawString(NameKunde + " (Kunde)", ArialWhite, x, ArrowheadHeight_u_05, DrawStringPositionH.Right, DrawStringPositionV.Center));
            DrawObject(Graphics.DrawString(Verrentungsende.ToString(), ArialWhite, diffWidth, ArrowheadHeight_u_05, DrawStringPositionH.Center, DrawStringPositionV.Center));
            // Shortening the bars depends on ZeigePartner, but drawing the partner bar depends
            // only on mitPartner.
            if (mitPartner) {
                DrawPfeilObject(x, y2, false, PennArrow_Partner, diff2);
                DrawObject(Graphics.DrawString(NamePartner + " (Partner)", ArialWhite, x, ArrowheadHeight_u_05_1, DrawStringPositionH.Right, DrawStringPositionV.Center));
                DrawObject(Graphics.DrawString(VerrentungsendePartner.ToString(), ArialWhite, diffWidth2, ArrowheadHeight_u_05_1, DrawStringPositionH.Center, DrawStringPositionV.Center));
            }
        }
        /// <summary>
        /// Draws green income columns with orange capital withdrawals stacked on top, and red
        /// expense columns beside them, for indices A_zu_B through A_zu_C. All columns share one
        /// scale.
        /// </summary>
        private void DrawEinAusgaben(double y) {
            if (Einnahmen == null || Ausgaben == null || EntnahmeKapitalkonto == null)
                return;

            FiPoPen greenPen = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Green, true, false), Colors.Black, 0.5);
            FiPoPen redPen = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Red, true, false), Colors.Black, 0.5);
            FiPoPen orangePen = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Orange, true, false), Colors.Black, 0.5);

            // The columns stand on the upper edge of the arrowhead's shaft.
            double _y = y - ArrowheadHeight + ArrowheadUnitHeight;
            // Each column is 35% of a year and the gap is 10%. For example, at 40 px per year the
            // columns are 14 px wide: income starts 4 px in and expenses start 22 px in.
            double columnwidth = (pixel_pro_jahr / 100) * 35;
            double diff = (pixel_pro_jahr / 100) * 10;
            // The partner row needs 10 px more, so 120 px are subtracted instead of 110.
            BiggestValue = this.Height - ArrowheadHeight * 0.5;
            if (ZeigePartner) {
                BiggestValue -= 120;
            }
            else {
                BiggestValue -= 110;
            }

            #region max. Wert ermitteln
            double _max = 0;
            // List indices count from StartJahr, while x positions count from A_zu_B via i −
            // A_zu_B.
            for (int i = A_zu_B; i <= A_zu_C; i++) {
                if (i <= Einnahmen!.Count - 1) {
                    // The test uses the absolute income plus the withdrawal but stores the
                    // absolute sum, so the two can differ when income is negative.
                    // A missing EntnahmeKapitalkonto item counts as zero.
                    double _entnahme = i <= EntnahmeKapitalkonto!.Count - 1 ? EntnahmeKapitalkonto![i].Value : 0;
                    if (Math.Abs(Einnahmen![i].Value) + _entnahme > _max) {
                        _max = Math.Abs(Einnahmen![i].Value + _entnahme);
                    }
                }

                if (i <= Ausgaben!.Count - 1) {
                    if (Math.Abs(Ausgaben![i].Value) > _max) {
                        _max = Math.Abs(Ausgaben![i].Value);
                    }

                }
            }
            #endregion max. Wert ermitteln
            // The scale maps the largest income-plus-withdrawal or expense value to BiggestValue.
            double _faktor = BiggestValue / _max;

            // Ticks run one index past A_zu_C, closing the last year cell. They are 6 px tall, on
            // the shared ArrowSurface.
            for (int i = A_zu_B; i <= A_zu_C + 1; i++) {
                double xx = ArrowX + (pixel_pro_jahr * (i - A_zu_B));
                DrawObject(Graphics.DrawLine(BlackPen, new Point(xx, ArrowSurface), new Point(xx, ArrowSurface - 6)));
            }

            // Only positive values get a column. Zero or negative entries leave a gap.
            for (int i = A_zu_B; i <= A_zu_C; i++) {
                double XX = ArrowX + (pixel_pro_jahr * (i - A_zu_B));
                if (i <= Einnahmen!.Count - 1) {
                    if (Einnahmen![i].Value > 0) {
                        DrawColumn(greenPen, XX + diff, _y, -Einnahmen[i].Value * _faktor, columnwidth, StartJahr + i);
                    }
                }
                if (i <= EntnahmeKapitalkonto!.Count - 1) {
                    if (EntnahmeKapitalkonto![i].Value > 0) {
                        // The withdrawal column starts where the income column ends, by
                        // subtracting the scaled income. A missing income item counts as zero.
                        DrawColumn(orangePen, XX + diff, _y - (i <= Einnahmen!.Count - 1 ? Einnahmen![i].Value : 0) * _faktor, -EntnahmeKapitalkonto[i].Value * _faktor, columnwidth, StartJahr + i);
                    }
                }
                if (i <= Ausgaben!.Count - 1) {
                    if (Ausgaben![i].Value > 0) {
                        // The expense column sits right of the income stack: after twice the gap
                        // plus one column width.
                        DrawColumn(redPen, XX + (diff * 2) + columnwidth, _y, -Ausgaben![i].Value * _faktor, columnwidth, StartJahr + i);
                    }
                }
            }
        }
        #endregion Weitere Methoden
        #endregion Private Methoden

    }
}
