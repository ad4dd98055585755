/*
 * Renders parts of a retirement chart onto the ZeichenbereichChart canvas: year arrows with
 * labels, an expense area with income and withdrawal columns, purchasing-power curves, a single
 * bar with tooltip, and box-shaped canvases. BuildListen turns Ergebnisse (indexed by year minus
 * StartJahr) into per-year item lists, and OffsetFactor turns their values into pixel heights
 * through the shared Faktor. The drawing methods share more state: pixel_pro_jahr is set by the
 * two arrow/expense methods and only read by DrawKaufkraft and DrawBalken, and ArrowSurface is set
 * by DrawKaufkraft and read by DrawBalken, so those setters must run first. Columns, boxes and
 * bars report mouse actions as strings sent to ExtraCommands.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using System;
using System.Collections.Generic;
using Steuerelemente.Graphics;
using Finanzplaner;
using Steuerelemente;
using FinanzplanerWPF.Common.Hilfsklassen;
using FinanzplanerWPF;

namespace Steuerelemente
{
    internal sealed partial class fpChart_Ruhestandsdisplay : Control
    {
        /// <summary>
        /// Draws the capital arrow at y, the customer arrow 20 px lower and, when mitPartner is
        /// set, the partner arrow 40 px lower, with year labels and name, start and end years.
        /// pixel_pro_jahr is chosen so A_zu_C+1 year slots fill ArrowValueWidth, e.g. 600 / (29 +
        /// 1) = 20 px per year; this overwrites the shared value that later drawing methods read.
        /// </summary>
        void DrawEinAusgabenPfeileKomplett(double x, double y, bool mitPartner)
        {
            pixel_pro_jahr = ArrowValueWidth / (A_zu_C + 1);
            var y2 = y + 20;
            var y3 = y2 + 20;
            // Arrow labels are moved up by half the arrowhead height so they sit vertically
            // centred on their arrow.
            var LabelY2 = y2 - ArrowheadHeight * 0.5;
            var labely3 = y3 - ArrowheadHeight * 0.5;

            double EntnahmeMarkerKunde = 0;
            double EntnahmeMarkerPartner = 0;
            double x_Länge_Kunde = 0, x_Länge_Partner = 0;
            // Only the arrow whose Verrentungsende is earlier gets a marker offset. For example,
            // customer 2050 and partner 2045 give -(2045 - 2050 - 1) * ppj - 5 = 6 * ppj - 5 for
            // the partner. When both years are equal, the partner gets ppj - 5.
            if (ZeigePartner)
            {
                if (Verrentungsende >= VerrentungsendePartner)
                {
                    EntnahmeMarkerPartner = -(VerrentungsendePartner - Verrentungsende - 1) * pixel_pro_jahr - 5; // zeigt länger nach rechts
                }
                else
                {
                    EntnahmeMarkerKunde = -(Verrentungsende - VerrentungsendePartner - 1) * pixel_pro_jahr - 5;
                }
            }
            DrawPfeilObject(x, y, true, PennArrow_Beide);  // Kapitallinie
            DrawPfeilObject(x, y2, false, PennArrow_Kunde, EntnahmeMarkerKunde); // Kunde

            // Normally every second year is labelled. Below 20 px per year, only every fourth year
            // is labelled and the label box spans two years, with a minimum of 22 px. For example,
            // 8 px per year gives 16, which is raised to 22.
            int BalkenwertJahr = 2;
            double BalkenBreite = pixel_pro_jahr;
            if (pixel_pro_jahr < 20)
            {
                BalkenwertJahr = 4;
                BalkenBreite = pixel_pro_jahr * 2;
                if (BalkenBreite < 20) // Den Jahreswert unten 22 (min) breit malen falls der Wert minimal ist
                    BalkenBreite = 22;  
            }

            for (int i = 0; i <= A_zu_C; i++)
            {
                // This is the centre of year slot i, measured from ArrowX rather than the x
                // parameter.
                double JahreswertX = ArrowX + pixel_pro_jahr * i + pixel_pro_jahr / 2;
                if (i % BalkenwertJahr == 0)
                {
                    DrawObject(Graphics.DrawString((StartJahr + i).ToString(), ArialWhite, JahreswertX, y - 10, BalkenBreite, DrawStringPositionH.Center, DrawStringPositionV.Center), false);
                }

                // These stay 0 if an end year lies outside StartJahr..StartJahr+A_zu_C, and the
                // end-year label is then placed at x = 0.
                if (i + StartJahr == Verrentungsende)
                {
                    x_Länge_Kunde = JahreswertX; // Jahr im Pfeil kennzeichnen
                }

                if (i + StartJahr == VerrentungsendePartner)
                {
                    x_Länge_Partner = JahreswertX;
                }
            }

            // The start-year label is anchored 2 px before the left edge of its year slot and
            // passed with right alignment.
            var rentenbeginnKundeX = x + pixel_pro_jahr * (Rentenbeginn - StartJahr) - 2;
            var rentenbeginnPartnerX = x + pixel_pro_jahr * (RentenbeginnPartner - StartJahr) - 2;
            DrawObject(Graphics.DrawString(NameKunde + " (Kunde)", ArialWhite, x, LabelY2, DrawStringPositionH.Right, DrawStringPositionV.Center), false);
            DrawObject(Graphics.DrawString((Rentenbeginn).ToString(), ArialWhite, rentenbeginnKundeX, LabelY2, DrawStringPositionH.Right, DrawStringPositionV.Center), false);
            DrawObject(Graphics.DrawString((Verrentungsende).ToString(), ArialWhite, x_Länge_Kunde, LabelY2, DrawStringPositionH.Center, DrawStringPositionV.Center), false);

            // The partner arrow and labels are drawn only when mitPartner is set; the partner's marker
            // offset above depends on ZeigePartner instead.
            if (mitPartner)
            {
                DrawPfeilObject(x, y3, false, PennArrow_Partner, EntnahmeMarkerPartner);
                DrawObject(Graphics.DrawString(NamePartner + " (Partner)", ArialWhite, x, labely3, DrawStringPositionH.Right, DrawStringPositionV.Center), false);
                DrawObject(Graphics.DrawString((RentenbeginnPartner).ToString(), ArialWhite, rentenbeginnPartnerX, labely3, DrawStringPositionH.Right, DrawStringPositionV.Center), false);
                DrawObject(Graphics.DrawString((VerrentungsendePartner).ToString(), ArialWhite, x_Länge_Partner, labely3, DrawStringPositionH.Center, DrawStringPositionV.Center), false);
            }
        }

        /// <summary>
        /// Draws the yearly expenses as a filled red polygon, plus green income columns with orange
        /// capital-withdrawal columns stacked on top, all on the baseline LabelY3. Here
        /// pixel_pro_jahr uses a different divisor (A_zu_C, over the width without the arrowhead)
        /// than DrawEinAusgabenPfeileKomplett, so whichever of the two runs last decides the shared
        /// value.
        /// </summary>
        void DrawEinAusgabenKomplett(double y)
        {
            // Returns without drawing until BuildListen has created the lists.
            if (Einnahmen == null || Ausgaben == null || EntnahmeKapitalkonto == null)
                return;
            double _ArrowWidth = ArrowWidth - ArrowheadWidth;
            pixel_pro_jahr = _ArrowWidth / A_zu_C;

            var Einnahmen2Color = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Green, true, false), Colors.Black, 0.5);
            var AusgabenColor = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Red, true, false), Colors.Black, 0.5);
            var EntnahmeColor = new FiPoPen(ColorHelp.getLinearGradientBrush(Colors.White, Colors.Orange, true, false), Colors.Black, 0.5);

            double LabelY3 = y - ArrowheadHeight + ArrowheadUnitHeight + 1; // +1 Damit er den unteren Pfeilrand trifft
            // Each column takes 60 % of a year slot and is shifted right by a 20 % margin, leaving
            // 20 % on the right. For example, 30 px per year gives an 18 px column starting 6 px
            // into the slot.
            double BalkenWidth = pixel_pro_jahr * 0.01 * 60;
            double BalkenRandWidth = pixel_pro_jahr * 0.01 *20;

            // BiggestValue is the pixel height available for the tallest value: the control Height
            // minus half an arrowhead, minus 120 px when the partner is shown or 100 px otherwise.
            BiggestValue = Height - ArrowheadHeight * 0.5;
            if (ZeigePartner)
            {
                BiggestValue = BiggestValue - 120;
            } else
            {
                BiggestValue = BiggestValue - 100;
            }
            // Tracks the largest stacked income-plus-withdrawal or expense value. The local Faktor
            // then maps it onto BiggestValue, e.g. 300 px / 60000 € = 0.005 px per euro.
            double highestValue = 0;
            for (int i = 0; i <= A_zu_C; i++)
            {
                if (i <= Einnahmen.Count - 1)
                {
                    if (Math.Abs(Einnahmen[i].Value + EntnahmeKapitalkonto[i].Value) > highestValue)
                        highestValue = Math.Abs(Einnahmen[i].Value) + EntnahmeKapitalkonto[i].Value;
                }
                if (i <= Ausgaben.Count - 1 && Math.Abs(Ausgaben[i].Value) > highestValue)
                    highestValue = Math.Abs(Ausgaben[i].Value);
            }
            // This local Faktor hides the field of the same name, so the field set by
            // OffsetFactor, which DrawBalken reads, is left unchanged.
            var Faktor = BiggestValue / highestValue;
            double x = ArrowX - 5;
            // The polygon starts on the baseline, adds one point per year at the expense height
            // (negative expenses clamped to 0) and closes on the baseline at the LetztesJahr
            // offset. Ausgaben is indexed without a Count check, so it must hold at least A_zu_C +
            // 1 items.
            PointCollection points2 = new PointCollection();
            points2.Add(new Point(x, LabelY3));
            for (int i = 0; i <= A_zu_C; i++)
            {
                double Ausgabe = Math.Max(Ausgaben[i].Value, 0);
                double JahreswertX = x + (i) * pixel_pro_jahr;
                // Screen y grows downward, so a value is drawn upward by subtracting its scaled
                // height from the baseline.
                double JahreswertAusgabe = LabelY3 - Ausgabe * Faktor;
                points2.Add(new Point(JahreswertX, JahreswertAusgabe));
            }
            points2.Add(new Point(x + (RuhestandsdisplayModel.LetztesJahr - RuhestandsdisplayModel.StartJahr) * pixel_pro_jahr, LabelY3));

            DrawObject(Graphics.DrawObject(AusgabenColor, points2), false);

            // Markierungslinien unten der Kapitalanlage- bzw. Entnahmephase
            for (int i = 0; i <= A_zu_C + 1; i++)
            {
                double Jahreswertx = x + pixel_pro_jahr * i;
                DrawObject(Graphics.DrawLine(BlackPen, new Point(Jahreswertx, LabelY3), new Point(Jahreswertx, LabelY3 - 6)), false);
            }

            // alle Einnahmen und alle Entnahmen vom Kapitalkonto
            for (int i = 0; i <= A_zu_C; i++)
            {
                double JahreswertX = x + pixel_pro_jahr * i;
                // alle positiven
                if (i <= Einnahmen.Count - 1)
                {
                    if (Einnahmen[i].Value > 0)
                    {
                        // Only positive incomes get a column, and the height is passed negated
                        // relative to the baseline.
                        DrawColumn(Einnahmen2Color, JahreswertX+ BalkenRandWidth, LabelY3, -Einnahmen[i].Value * Faktor, BalkenWidth, (StartJahr + i));
                    }
                }
                // alle Entnahmen vom Kapitalkonto
                if (i <= EntnahmeKapitalkonto.Count - 1)
                {
                    if (EntnahmeKapitalkonto[i].Value > 0)
                    {
                        // The withdrawal column starts at the top of the income column (baseline
                        // minus scaled income), which stacks it on top. Einnahmen[i] is read here
                        // without its own Count check.
                        DrawColumn(EntnahmeColor, JahreswertX+ BalkenRandWidth, LabelY3 - Einnahmen[i].Value * Faktor, -EntnahmeKapitalkonto[i].Value * Faktor, BalkenWidth, (StartJahr + i));
                    }
                }

            }
        }



        /// <summary>
        /// Draws the desired monthly purchasing power as a red filled area and the monthly net
        /// balance as a blue line, only for RentenbeginnJahr..LetztesJahr and starting at the x
        /// parameter. It does not set pixel_pro_jahr, so one of the arrow or expense methods must
        /// have run before. It stores ArrowSurface for DrawBalken.
        /// </summary>
        void DrawKaufkraft(double x, double y, double arrowWidth, double arrowHeight, double arrowheadWidth, double arrowheadHeight)
        {
            if (Einnahmen == null || Ausgaben == null || EntnahmeKapitalkonto == null)
                return;
            // The arrowhead is taller than the shaft by arrowheadHeight - arrowHeight, split
            // evenly above and below. For example, y 400, head 40 and shaft 20 give an offset of
            // 10 and ArrowSurface = 400 - 40 + 10 + 1 = 371, the shaft's lower edge.
            var absolutearrowheadYOffset = (arrowheadHeight - arrowHeight) * 0.5;
            ArrowSurface = y - arrowheadHeight + absolutearrowheadYOffset + 1;// +1 Damit er den unteren Pfeilrand trifft
            var GewünschteKaufkraftColor = new FiPoPen(ColorHelp.getLinearGradientBrush(ColorHelp.ConvertStringToColor("#ffffaaaa"), Colors.Red, 1, false), ColorHelp.DarkRed, 1);
            var NetosaldoColor = new FiPoPen(Colors.Blue, 2);

            BiggestValue = Height - arrowheadHeight * 0.5;
            if (ZeigePartner)
            {
                BiggestValue = BiggestValue - 120;
            } else
            {
                BiggestValue = BiggestValue - 100;
            }
            double highestValue = 0;
            // The scale only considers retirement years. Negative values are clamped to 0 before
            // comparing, so a negative net balance never sets the scale.
            for (int i = RuhestandsdisplayModel.RentenbeginnJahr; i <= RuhestandsdisplayModel.LetztesJahr; i++)
            {
                if (Math.Abs(Math.Max(Ergebnisse[i - RuhestandsdisplayModel.StartJahr].MonatsGewuenschteKaufkraft2, 0)) > highestValue)
                    highestValue = Math.Abs(Math.Max(Ergebnisse[i - RuhestandsdisplayModel.StartJahr].MonatsGewuenschteKaufkraft2, 0));
                // Max hinzugefügt zur Vermeidung weiterer Fehler wg negativem Nettosaldo.
                if (Math.Abs(Math.Max(Ergebnisse[i - RuhestandsdisplayModel.StartJahr].SummeNettoSaldoMonat, 0)) > highestValue)
                    highestValue = Math.Abs(Math.Max(Ergebnisse[i - RuhestandsdisplayModel.StartJahr].SummeNettoSaldoMonat, 0));

            }

            var Faktor = BiggestValue / highestValue;
            PointCollection points2 = new PointCollection();
            // The area starts on the surface, adds one point per year at the left edge of its
            // slot, and closes on the surface one slot past the last year.
            points2.Add(new Point(x, ArrowSurface));
            for (int i = RuhestandsdisplayModel.RentenbeginnJahr; i <= RuhestandsdisplayModel.LetztesJahr; i++)
            {
                double Ausgabe = Math.Max(Ergebnisse[i - RuhestandsdisplayModel.StartJahr].MonatsGewuenschteKaufkraft2, 0);
                double JahreswertX = x + (i - RuhestandsdisplayModel.RentenbeginnJahr) * pixel_pro_jahr;
                double JahreswertAusgabe = ArrowSurface - Ausgabe * Faktor;
                points2.Add(new Point(JahreswertX, JahreswertAusgabe));
            }
            points2.Add(new Point(x + (RuhestandsdisplayModel.LetztesJahr - RuhestandsdisplayModel.RentenbeginnJahr + 1) * pixel_pro_jahr, ArrowSurface));
            DrawObject(Graphics.DrawObject(GewünschteKaufkraftColor, points2, x + (RuhestandsdisplayModel.LetztesJahr - RuhestandsdisplayModel.RentenbeginnJahr) * pixel_pro_jahr, ArrowSurface), false);

            // The blue line has no starting baseline point: it begins at the first year's value
            // and drops to the surface one slot after the last year.
            PointCollection points3 = new PointCollection();
            for (int i = RuhestandsdisplayModel.RentenbeginnJahr; i <= RuhestandsdisplayModel.LetztesJahr; i++)
            {
                double max = Math.Max(Ergebnisse[i - RuhestandsdisplayModel.StartJahr].SummeNettoSaldoMonat, 0);

                double X = x + (i - RuhestandsdisplayModel.RentenbeginnJahr) * pixel_pro_jahr;
                double Y = ArrowSurface - max * Faktor;
                points3.Add(new Point(X, Y));
            }
            points3.Add(new Point(x + (RuhestandsdisplayModel.LetztesJahr - RuhestandsdisplayModel.RentenbeginnJahr + 1) * pixel_pro_jahr, ArrowSurface));
            DrawObject(Graphics.DrawObject(NetosaldoColor, points3), false);
            // Ticks run from year offset A_zu_B to A_zu_C + 1, shifted back by A_zu_B so the first
            // tick lands exactly on ArrowX; the x parameter is not used here.
            for (int i = A_zu_B; i <= A_zu_C + 1; i++)
            {
                double Jahreswertx = ArrowX + pixel_pro_jahr * (i - A_zu_B);
                DrawObject(Graphics.DrawLine(BlackPen, new Point(Jahreswertx, ArrowSurface), new Point(ArrowX + pixel_pro_jahr * (i - A_zu_B), ArrowSurface - 6)), false);
            }
        }


        /// <summary>
        /// Returns the earlier of the customer's and the partner's desired retirement dates, or the
        /// customer's date when they are equal. It does not check whether a partner is shown.
        /// </summary>
        public DateTime GewuenschterRentenbeginnZeitpunkt_Ges
        {
            get
            {
                if (RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K > RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_P)
                    return RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_P;
                return RuhestandsdisplayModel.GewuenschterRentenbeginnZeitpunkt_K;
            }
        }

        /// <summary>
        /// Adds the rectangle directly to the canvas and leaves it hit-testable, unlike DrawObject.
        /// On hover it sends the year followed by "XXX" and a fixed suffix to ExtraCommands; on
        /// leave it sends 0 in place of the year. Each handler captures its own jahr.
        /// </summary>
        void DrawColumn(FiPoPen pen, double x, double y, double height, double width, int jahr)
        {
            var rect = Graphics.DrawRectangle(pen, x, y, width, height);
            rect.MouseEnter += (Object sender, MouseEventArgs e) =>
            {
               if (ExtraCommands != null) 
                   ExtraCommands.Execute(jahr.ToString() + "XXX" + "eerverrentungsstart");

            };
            rect.MouseLeave += (Object sender, MouseEventArgs e) =>
            {
            if (ExtraCommands != null)
                ExtraCommands.Execute(0.ToString() + "XXX" + "eerverrentungsstart");
            };
            ZeichenbereichChart.Children.Add(rect);
        }

        /// <summary>
        /// Draws one bar at year offset A_zu_B plus a month offset, with its bottom on
        /// ArrowSurface. Its euro height and its euro y are scaled by the field Faktor, so
        /// OffsetFactor and DrawKaufkraft must have run first. Heights of 0 or below draw nothing.
        /// </summary>
        void DrawBalken(double y, double height, FiPoPen pen, string text, FipoRuhestandsdisplayTooltipItem tt)
        {
            if (height <= 0)
                return;
            double h2 = height * Faktor;
            double y2 = y * Faktor;
            // The amount is grouped by thousands and rounded to whole euros, using the current
            // culture's separators.
            var content = string.Format("{0:#,0} €", height);
            double versatz = 0;
            // For example, a desired start in month 7 at 2 px per month shifts the bar 14 px
            // right.
            versatz += pixel_pro_monat * GewuenschterRentenbeginnZeitpunkt_Ges.Month; // Statt ein Monat Abstand genau der Monat der Rente.
            var rect = Graphics.DrawRectangle(pen, ArrowX + pixel_pro_jahr * A_zu_B + versatz, ArrowSurface - y2, BalkenWidth, h2);
            // The fpBorder has the same position and size as the rectangle and carries the tooltip
            // and the click that calls tb_Click.
            var fpb = new fpBorder();
            fpb.Margin = new System.Windows.Thickness(ArrowX + pixel_pro_jahr * A_zu_B + versatz, ArrowSurface - y2, 0, 0);
            fpb.MouseLeftButtonUp += new System.Windows.Input.MouseButtonEventHandler(tb_Click);
            fpb.ToolTipText = tt.Text;
            fpb.Width = BalkenWidth;
            fpb.Height = h2;
            // A transparent brush, unlike a null background, still receives mouse hits in WPF, so
            // the invisible border can be clicked.
            fpb.Background = new SolidColorBrush(Colors.Transparent);

            // The border is added after the rectangle so it lies on top and catches the mouse.
            ZeichenbereichChart.Children.Add(rect);
            ZeichenbereichChart.Children.Add(fpb);
            // The amount is shown only when the bar is taller than 8 px, and the text line is
            // added above it only when the bar is taller than 18 px.
            if (h2 > 18)
            {
                content = text + "\n" + content;
            }
            if (h2 > 8)
                DrawObject(Graphics.DrawString(content, ArialWhite, ArrowX + pixel_pro_jahr * A_zu_B + BalkenWidth * 0.5 + versatz, ArrowSurface - y2 + h2 * 0.5, BalkenWidth, DrawStringPositionH.Center, DrawStringPositionV.Center), false);
        }

        /// <summary>
        /// Builds and returns, without adding it to the canvas, a Canvas holding a box outline with
        /// a curved bottom, an ellipse lid 15 px high, a centred white bold text and an optional
        /// skewed euro sign. The whole canvas is placed through its Margin at (x, y + marginTop).
        /// With _event set, a left click sends RentenbeginnMin + "jahr" to ExtraCommands.
        /// </summary>
        Canvas DrawKasten(double x, double y, double width, double height, double marginTop, string text, FiPoPen pen, int fontsize, bool _event = false, bool showEuro = false)
        {
            Canvas fpCanvas = new Canvas();
            Path path = new Path();
            // The bottom curve's control points depend on height, but Stretch.Fill scales the
            // geometry to path.Width by path.Height, so these numbers only shape the proportions.
            var a1y = 7 + height;
            var a2y = 14 + height;
            var a3y = 20 + height;
            path.Data = Geometry.Parse("F1    M112," + a1y + "     C112," + a2y + "     87.4," + a3y + "     57," + a3y + "     26.6," + a3y + "     2," + a2y + "     2," + a1y + "     L2,2   112,2   112," + a1y + "   z");
            path.Width = width;
            path.Height = height;
            path.StrokeLineJoin = PenLineJoin.Round;
            path.Stretch = Stretch.Fill;
            path.Fill = pen.PenBackBrush;
            path.Stroke = new SolidColorBrush(Colors.Black);

            Path path2 = new Path();
            path2.Data = Geometry.Parse("F1 M 122,77.5 C152,77.5 177,83 177,90 C 177,97 152,102.5 122,102.5C 92,102.5 67,97 67,90C 67,83 92,77.5 122,77.5 Z ");
            path2.Width = width;
            path2.Height = 15;
            path2.Fill = pen.PenBrush;
            path2.StrokeLineJoin = PenLineJoin.Round;
            path2.Stretch = Stretch.Fill;
            path2.Stroke = new SolidColorBrush(Colors.Black);

            // The body is moved 8 px down so the lid ellipse overlaps its upper edge.
            Canvas.SetTop(path, 8);
            fpCanvas.Height = height;
            fpCanvas.Width = width;
            fpCanvas.Children.Add(path);
            fpCanvas.Children.Add(path2);
            fpLabel l1 = DrawLabel(text, new FiPoFont("Arial", 8, fpColors.White, FontWeights.Bold), 0, 10, width, height, DrawStringPositionH.Center, DrawStringPositionV.Center);
            fpCanvas.Children.Add(l1);
            if (showEuro)
            {
                var l2 = DrawLabel("€", new FiPoFont("Arial", 12, fpColors.DarkGray, FontWeights.Bold), 0, 10, width, height, DrawStringPositionH.Center, DrawStringPositionV.Center);
                Transform3DGroup myTransform3DGroup = new Transform3DGroup();
                RotateTransform3D myRotation = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), 90));
                myTransform3DGroup.Children.Add(myRotation);
                MatrixTransform myMatrixTransform = new MatrixTransform(1, 1, 3, 0, 0, 0);
                l2.Margin = new Thickness(-2, -5, 0, 0);
                // Only this 25° horizontal skew is applied to the euro label, through
                // RenderTransform.
                TransformGroup tg = new TransformGroup();
                SkewTransform st = new SkewTransform(25,0);
                tg.Children.Add(st);
                l2.RenderTransform = tg;
                fpCanvas.Children.Add(l2);
            }

            fpCanvas.Margin = new Thickness(x, y + marginTop, 0, 0);
            if (_event)
            {
                fpCanvas.MouseLeftButtonDown += (object s, MouseButtonEventArgs e) =>
                {
                    if (ExtraCommands != null)
                        ExtraCommands.Execute(RentenbeginnMin + "jahr");
                };
            }
            return fpCanvas;
        }

        /// <summary>
        /// Creates a centred label positioned only by Margin, with no size set. DrawLabel below
        /// additionally sets width, height and vertical centring.
        /// </summary>
        fpLabel DrawLable(string text, FiPoFont font, double x, double y)
        {
            return new fpLabel()
            {
                Text = text,
                TextAlignment = TextAlignment.Center,
                FontSize = font.FoSize,
                FontFamily = new FontFamily(font.FoName),
                FontWeight = font.FoWeight,
                FontStyle = font.FoStyle,
                Foreground = font.FoForeground,
                Margin = new Thickness(x, y, 0, 0)
            };
        }

        /// <summary>
        /// Creates a label of the given size at (x, y) with centred text. Both label helpers take
        /// font name, size, weight, style and brush from FiPoFont.
        /// </summary>
        fpLabel DrawLabel(string text, FiPoFont font, double x, double y, double width, double height, DrawStringPositionH hPosi, DrawStringPositionV vPosi)
        {
            fpLabel c = new fpLabel();
            c.Text = text;
            c.TextAlignment = TextAlignment.Center;
            c.FontSize = font.FoSize;
            c.FontFamily = new FontFamily(font.FoName);
            c.FontWeight = font.FoWeight;
            c.FontStyle = font.FoStyle;
            c.Foreground = font.FoForeground;
            c.Width = width;
            c.Height = height;
            c.Margin = new Thickness(x, y, 0, 0);
            c.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            c.TextAlignment = TextAlignment.Center;
            return c;
        }

        /// <summary>
        /// Creates every list again on each call, then adds one item per year from StartJahr to
        /// LetztesJahr, with index i = year - StartJahr. If LetztesJahr is 0 or less, the lists
        /// stay empty but not null, so the drawing methods' null checks pass. Ergebnisse needs at
        /// least LetztesJahr - StartJahr + 1 entries.
        /// </summary>
        void BuildListen()
        {
            Verrentungskapital = new List<FiPoRuhestandsdisplayItem>();
            Versorgungsluecke = new List<FiPoRuhestandsdisplayItem>();
            KapitalKontoIst = new List<FiPoRuhestandsdisplayItem>();
            KapitalKontoAnsparphase = new List<FiPoRuhestandsdisplayItem>();
            KapitalKontoAnsparphaseKapitalbedarf = new List<FiPoRuhestandsdisplayItem>();
            VerrentungskapitalWunschsparrate = new List<FiPoRuhestandsdisplayItem>();
            Differenz = new List<FiPoRuhestandsdisplayItem>();

             Einnahmen = new List<FiPoRuhestandsdisplayItem>();
             Ausgaben = new List<FiPoRuhestandsdisplayItem>();
            EntnahmeKapitalkonto = new List<FiPoRuhestandsdisplayItem>();
            int jahr = RuhestandsdisplayModel.LetztesJahr;
            if (jahr > 0)
            {
                for (int i = 0; i <= jahr - RuhestandsdisplayModel.StartJahr; i++)
                {
                    // Capital series clamp values of 0 or below to 0. Differenz and the three
                    // income and expense lists keep their values unclamped.
                    if (Ergebnisse[i].KapitalKonto > 0)
                    {
                        Verrentungskapital.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].KapitalKonto, ""));
                    }
                    else
                    {
                        Verrentungskapital.Add(new FiPoRuhestandsdisplayItem(i, 0, ""));
                    }
                    if (Ergebnisse[i].KapitalKonto_Soll > 0)
                    {
                        Versorgungsluecke.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].KapitalKonto_Soll, ""));
                    }
                    else
                    {
                        Versorgungsluecke.Add(new FiPoRuhestandsdisplayItem(i, 0, ""));
                    }


                    // The actual capital is shown as 0 in every year when no desired purchasing
                    // power is set.
                    if (Ergebnisse[i].KapitalKonto_Ist > 0 && RuhestandsdisplayModel. Gewuenschte_Kaufkraft_im_Ruhestand != 0)
                    {
                        KapitalKontoIst.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].KapitalKonto_Ist, ""));
                    }
                    else
                    {
                        KapitalKontoIst.Add(new FiPoRuhestandsdisplayItem(i, 0, ""));
                    }

                    if (Ergebnisse[i].KapitalKonto_Ansparphase > 0)
                    {
                        KapitalKontoAnsparphase.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].KapitalKonto_Ansparphase, ""));
                    }
                    else
                    {
                        KapitalKontoAnsparphase.Add(new FiPoRuhestandsdisplayItem(i, 0, ""));
                    }


                    if (Ergebnisse[i].KapitalKonto_Ansparphase2 > 0) // Kapitalkonto Ansparphase für Kapitalbedarf unter Berücksichtigung der aktuellen Wunschsparrate. (KIA-92)
                    {
                        KapitalKontoAnsparphaseKapitalbedarf.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].KapitalKonto_Ansparphase2, ""));
                    }
                    else
                    {
                        KapitalKontoAnsparphaseKapitalbedarf.Add(new FiPoRuhestandsdisplayItem(i, 0, ""));
                    }

                    // After optimisation this list stays empty, so OffsetFactor and any code using
                    // it find no items.
                    if (!RuhestandsdisplayModel.NachOptimierung)
                    {
                        if (Ergebnisse[i].KapitalKonto_Wunschsparrate > 0)
                        {
                            VerrentungskapitalWunschsparrate.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].KapitalKonto_Wunschsparrate, ""));
                        }
                        else
                        {
                            VerrentungskapitalWunschsparrate.Add(new FiPoRuhestandsdisplayItem(i, 0, ""));
                        }
                    }

                    Differenz.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].Differenz, ""));

                    // Income comes from Netto_nach_Ausgaben, withdrawals from SubstanzEntnahmeJahr
                    // and expenses from Kaufkraft_Inflationsbereinigt.
                    Einnahmen.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].Netto_nach_Ausgaben, ""));
                    EntnahmeKapitalkonto.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].SubstanzEntnahmeJahr, ""));
                    Ausgaben.Add(new FiPoRuhestandsdisplayItem(i, Ergebnisse[i].Kaufkraft_Inflationsbereinigt, ""));
                }
            }
        }

        /// <summary>
        /// Sets the field Faktor so the largest value of five capital lists fits offsetHeight, then
        /// stores each item's pixel height in Y for those lists and the Wunschsparrate list. For
        /// example, 250 px / 500000 € = 0.0005, so 200000 € becomes 100 px. Wunschsparrate values
        /// do not affect the maximum.
        /// </summary>
        void OffsetFactor(double offsetHeight)
        {
            double MaxValue = 0;
            for (int i = 0; i < Verrentungskapital.Count; i++)
            {
                if (Verrentungskapital[i].Value > MaxValue)
                    MaxValue = Verrentungskapital[i].Value;
            }
            for (int i = 0; i < Versorgungsluecke.Count; i++)
            {
                if (Versorgungsluecke[i].Value > MaxValue)
                    MaxValue = Versorgungsluecke[i].Value;
            }
            for (int i = 0; i < KapitalKontoIst.Count; i++)
            {
                if (KapitalKontoIst[i].Value > MaxValue)
                    MaxValue = KapitalKontoIst[i].Value;
            }
            for (int i = 0; i < KapitalKontoAnsparphase.Count; i++)
            {
                if (KapitalKontoAnsparphase[i].Value > MaxValue)
                    MaxValue = KapitalKontoAnsparphase[i].Value;
            }

            for (int i = 0; i < KapitalKontoAnsparphaseKapitalbedarf.Count; i++) // (KIA-92)
            {
                if (KapitalKontoAnsparphaseKapitalbedarf[i].Value > MaxValue)
                    MaxValue = KapitalKontoAnsparphaseKapitalbedarf[i].Value;
            }

            // A maximum of 0.01 or less gives Faktor 0, which avoids dividing by a near-zero value
            // and sets every Y to 0.
            if (MaxValue > 0.01)
                Faktor = offsetHeight / MaxValue;
            else
                Faktor = 0;

            for (int i = 0; i < Verrentungskapital.Count; i++)
            {
                Verrentungskapital[i].Y = Verrentungskapital[i].Value * Faktor;
            }

            for (int i = 0; i < Versorgungsluecke.Count; i++)
            {
                Versorgungsluecke[i].Y = Versorgungsluecke[i].Value * Faktor;
            }

            for (int i = 0; i < KapitalKontoIst.Count; i++)
            {
                KapitalKontoIst[i].Y = KapitalKontoIst[i].Value * Faktor;
            }

            for (int i = 0; i < KapitalKontoAnsparphase.Count; i++)
            {
                KapitalKontoAnsparphase[i].Y = KapitalKontoAnsparphase[i].Value * Faktor;
            }

            for (int i = 0; i < VerrentungskapitalWunschsparrate.Count; i++)
            {
                VerrentungskapitalWunschsparrate[i].Y = VerrentungskapitalWunschsparrate[i].Value * Faktor;
            }

            for (int i = 0; i < KapitalKontoAnsparphaseKapitalbedarf.Count; i++) // (KIA-92)
            {
                KapitalKontoAnsparphaseKapitalbedarf[i].Y = KapitalKontoAnsparphaseKapitalbedarf[i].Value * Faktor;
            }
        }
        /// <summary>
        /// Drawn shapes are made non-hit-testable by default so they do not take mouse events from
        /// the columns and borders beneath them.
        /// </summary>
        void DrawObject(FrameworkElement s, bool _IsHitTestVisible = false)
        {
            s.IsHitTestVisible = _IsHitTestVisible;
            ZeichenbereichChart.Children.Add(s);
        }

        void DrawLable(fpLabel s, string tip)
        {
            // Only a non-empty tip is assigned, so an existing tooltip text is kept for "".
            if (tip != "")
                s.ToolTipText = tip;
            ZeichenbereichChart.Children.Add(s);
        }

        /// <summary>
        /// Acts only when a tooltip canvas exists, the mouse is not over it and
        /// SavedToolTipPosition is (0,0). The canvas is hidden and BuildToolTipHover(-1) is called
        /// only in the Kapitalkonto display, while hookTooltip is cleared in every display mode.
        /// </summary>
        void ZeichenbereichChart_MouseLeave(object s, MouseEventArgs e)
        {
            if (ToolTipCanvas != null)
            {
                if (!ToolTipCanvas.IsMouseOver && SavedToolTipPosition == new Point(0, 0))
                {
                    if (DisplayDarstellung == eDarstellungRuhestandsdisplay.Kapitalkonto && ToolTipCanvas != null)
                    {
                        ToolTipCanvas.Visibility = Visibility.Collapsed;
                        BuildToolTipHover(-1);
                    }
                    hookTooltip = false;
                }
            }
        }

        /// <summary>
        /// Sends the current tooltip year followed by "jahr" to ExtraCommands in every mode except
        /// Kaufkraft, and always resets the year marker with SetAktualJahrMarker(0).
        /// </summary>
        void tb_Click(object s, MouseButtonEventArgs e)
        {
            if (ExtraCommands != null && DisplayDarstellung != eDarstellungRuhestandsdisplay.Kaufkraft)
                ExtraCommands.Execute(ActualToolTipJahr.ToString() + "jahr");
            SetAktualJahrMarker(0);
        }
    }


}
