/*
 * Draws a comparison bar chart from a BarChartDescription into the area panel. A green reference
 * bar comes first, followed by two or three bars whose green part is scaled against the reference
 * and whose remaining height shows red. Axes, a line or rising curve, a bracket with a title, and
 * currency and year labels complete it. Setting BuModel to a non-null value, or applying the
 * template while one is set, runs Draw, which rebuilds the graphics helper and sets ChartHeight,
 * BalkenHeight and BalkenWidth. The other drawing methods read those fields, so they are correct
 * only after Draw has set them.
 */
using Finanzplaner.Allgemein.Charts;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Finanzplaner.WPF.Controls
{
    /// <summary>
    /// Interaction logic for BU.xaml
    /// </summary>
    internal sealed partial class BU : UserControl
    {
        /// <summary>
        /// Recreated over area at the start of every Draw; the drawing helpers use it, so it holds
        /// a usable value only after Draw has run.
        /// </summary>
        private FiPoGraphics graphics;
        /// <summary>
        /// Y of the y-axis arrow tip drawn by DrawAchse.
        /// </summary>
        private double top = 5;

        /// <summary>
        /// Horizontal margin on both sides: the y-axis sits at x = left, and the x-axis and the
        /// line above the bars end at Width - left.
        /// </summary>
        private double left = 20;
        /// <summary>
        /// Vertical margin: the x-axis lies at Height - upper, and Draw subtracts it a second time
        /// from the top when sizing the bars.
        /// </summary>
        private double upper = 40;
        /// <summary>
        /// Draw first stores the baseline here, then the y of the bar tops; DrawLine and
        /// FuelleInflationsflaeche measure their curves from the second value.
        /// </summary>
        private double ChartHeight;

        /// <summary>
        /// Height of a bar at the reference value; the initializer is replaced by every Draw that
        /// reaches the layout step.
        /// </summary>
        private double BalkenHeight = 290;
        /// <summary>
        /// Width of one bar, set in Draw from Width and the entry count; DrawText uses it as the
        /// default label width, so a label placed at a bar's x is centred over that bar.
        /// </summary>
        private double BalkenWidth = 110;
        /// <summary>
        /// Gap between bars and before the first bar; one slot is BalkenWidth +
        /// AbstandZwischenBalken.
        /// </summary>
        private double AbstandZwischenBalken = 15;

        /// <summary>
        /// Defaults to null; BuModelChanged redraws on every change to a non-null model.
        /// </summary>
        public static readonly DependencyProperty BuModelProperty =
        DependencyProperty.Register("BuModel", typeof(BarChartDescription), typeof(BU),
        new PropertyMetadata(null, BuModelChanged));

        /// <summary>
        /// Redraws once the template is applied, so a model assigned before the control was laid
        /// out still gets rendered.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            if (BuModel != null)
            {
                Draw();
            }
        }

        public BarChartDescription BuModel
        {
            get { return (BarChartDescription)GetValue(BuModelProperty); }
            set { SetValue(BuModelProperty, value); }
        }

        /// <summary>
        /// Property-changed callback; setting BuModel back to null triggers no redraw, so the last
        /// drawing stays.
        /// </summary>
        private static void BuModelChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            BU bu = o as BU;
            if (bu.BuModel != null)
            {
                bu.Draw();
            }
        }
        /// <summary>
        /// Green fill of the reference bar and of the value parts of the other bars; DrawBalken
        /// compares against it to choose the tooltip text colour.
        /// </summary>
        private System.Windows.Media.Brush Balken1Background
        {
            get
            {
                return Constants.penGreen.PenBackBrush;
            }
        }

        /// <summary>
        /// Returns a new white brush on each get.
        /// </summary>
        private System.Windows.Media.SolidColorBrush Balken2Background
        {
            get
            {
                return new System.Windows.Media.SolidColorBrush(Colors.White);
            }
        }

        /// <summary>
        /// Red fill drawn at full height behind the compared bars, so whatever the green part does
        /// not cover stays red.
        /// </summary>
        private System.Windows.Media.Brush Balken3Background
        {
            get
            {
                return Constants.penRed.PenBackBrush;
            }
        }

        /// <summary>
        /// Returns a new orange brush on each get.
        /// </summary>
        private System.Windows.Media.SolidColorBrush PfeilBrush
        {
            get
            {
                return new System.Windows.Media.SolidColorBrush(Colors.Orange);
            }
        }

        public BU()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a bold, centred notice sized to the control's Width and Height on top of whatever
        /// area already contains; nothing is removed first.
        /// </summary>
        public void WriteMessage()
        {
            fpLabel fpLabel = new fpLabel()
            {
                Text = "Das Diagramm enthält keine gültigen Daten!\n Überprüfen Sie Ihre Eingaben.",
                FontSize = 16,
                FontWeight = FontWeights.Bold,
                Width = Width,
                Height = Height
            };

            fpLabel.TextAlignment = TextAlignment.Center;
            fpLabel.VerticalContentAlignment = VerticalAlignment.Center;


            area.Children.Add(fpLabel);
        }

        /// <summary>
        /// Adds elements in a fixed order, and later children render above earlier ones: axes and
        /// line, full-height backdrops, shaded areas, green value parts, bracket, then labels.
        /// Entries 0 to 2 of the first bar sequence and of XAxisSequence are read without checks,
        /// and the same entries of the second sequence when one exists, so those lists need at
        /// least three entries.
        /// </summary>
        private void Draw()
        {
            graphics = new FiPoGraphics(area);


            // Cleared before the empty-model check, so a model without sequences leaves a blank
            // chart.
            graphics.Clear(Colors.Transparent);

            if (BuModel.BarSequences == null || BuModel.BarSequences.Count == 0)
            {
                return;
            }

            // Entry 0 is the reference bar: its green value maps to the full BalkenHeight. Without
            // a second sequence every WertRot below stays 0.
            BUSchemaChartDetail referenzBalken = new BUSchemaChartDetail()
            {
                WertGruen = BuModel.BarSequences[0].EntriesList[0].Value
            };

            referenzBalken.WertRot = BuModel.BarSequences.Count > 1 ? BuModel.BarSequences[1].EntriesList[0].Value : 0;
            referenzBalken.xAchseBeschriftung = BuModel.XAxisSequence.EntriesList[0].Value;
            referenzBalken.TextOben = BuModel.BarSequences[0].EntriesList[0].BarTopText;
            referenzBalken.TextUnten = BuModel.BarSequences[0].EntriesList[0].BarBottomText;

            // Entries 1 and 2 become the compared bars; bar 2 gets no top or bottom text.
            BUSchemaChartDetail balken1 = new BUSchemaChartDetail
            {
                WertGruen = BuModel.BarSequences[0].EntriesList[1].Value
            };

            balken1.WertRot = BuModel.BarSequences.Count > 1 ? BuModel.BarSequences[1].EntriesList[1].Value : 0;
            balken1.xAchseBeschriftung = BuModel.XAxisSequence.EntriesList[1].Value;
            balken1.TextOben = BuModel.BarSequences[0].EntriesList[1].BarTopText;
            balken1.TextUnten = BuModel.BarSequences[0].EntriesList[1].BarBottomText;
            BUSchemaChartDetail balken2 = new BUSchemaChartDetail
            {
                WertGruen = BuModel.BarSequences[0].EntriesList[2].Value,
                xAchseBeschriftung = BuModel.XAxisSequence.EntriesList[2].Value
            };

            balken2.WertRot = BuModel.BarSequences.Count > 1 ? BuModel.BarSequences[1].EntriesList[2].Value : 0;

            // Bar 3 keeps default values unless a fourth entry exists, and its WertRot is read
            // only when a second sequence exists.
            BUSchemaChartDetail balken3 = new BUSchemaChartDetail();

            if (BuModel.BarSequences[0].EntriesList.Count > 3)
            {
                balken3.WertGruen = BuModel.BarSequences[0].EntriesList[3].Value;

                if (BuModel.BarSequences.Count > 1)
                {
                    balken3.WertRot = BuModel.BarSequences[1].EntriesList[3].Value;
                }

                balken3.xAchseBeschriftung = BuModel.XAxisSequence.EntriesList[3].Value;
            }

            // This first value is the baseline Height - upper; y takes it below before ChartHeight
            // is reassigned.
            ChartHeight = (Height - upper);

            // Left edge of the reference bar, one gap right of the y-axis; bar n starts at x + n *
            // (AbstandZwischenBalken + BalkenWidth).
            var x = left + AbstandZwischenBalken;

            // Removes the space below the x-axis and an equal top margin, then a further amount
            // that leaves room above the bars, larger when inflation is set. For Height 400
            // without inflation: 400 - 40 - 40 - 25 = 295.
            BalkenHeight = (Height - upper) - upper;

            if (BuModel.BUSpecial.Inflation != 0)
            {
                BalkenHeight -= 60;
            }
            else
            {
                BalkenHeight -= 25;
            }

            // Bottom edge shared by every bar, the x-axis line.
            var y = ChartHeight;

            // From here on ChartHeight is the y of the bar tops, no longer the baseline. For
            // example, with Height 400 and inflation set, BalkenHeight is 400 - 40 - 40 - 60 = 260
            // and ChartHeight becomes 400 - 260 - 40 = 100. DrawLine and FuelleInflationsflaeche depend on
            // this value, so it must be set before they are called.
            ChartHeight = Height - BalkenHeight - upper;

            // Scales each value to the reference bar, so a value equal to referenzBalken.WertGruen gets
            // the full BalkenHeight. For example, 260 / 500000 * 250000 = 130.
            var hoeheBalken3 = BalkenHeight / referenzBalken.WertGruen * balken3.WertGruen;
            var hoeheBalken1 = BalkenHeight / referenzBalken.WertGruen * balken1.WertGruen;
            var hoeheBalken2 = BalkenHeight / referenzBalken.WertGruen * balken2.WertGruen;

            // Thin pen for the bracket lines above the bars in both layouts.
            FiPoPen fiPoPen = new FiPoPen(Colors.Black, 1);

            // Subtracted from value-label positions, lifting each label 6 above the midpoint it is
            // computed for.
            double vabstand = 6;

            // Axes and line are added before the bars, so the bars paint over them.
            DrawAchse();

            // True draws the rising curve from ChartHeight, false a horizontal line; both end in
            // an arrowhead.
            DrawLine(BuModel.BUSpecial.Inflation != 0);

            var balkenanzahl = BuModel.BarSequences[0].EntriesList.Count;

            // Shares the inner width among all entries so the last bar ends one gap before Width -
            // left. For Width 600 and four entries: (600 - 20 - 20 - 15) / 4 - 15 = 121.25, and
            // the fourth bar ends at 35 + 3 * 136.25 + 121.25 = 565.
            BalkenWidth = ((Width - left - left - AbstandZwischenBalken) / balkenanzahl) - AbstandZwischenBalken;

            // Offset from left where the 200-wide title starts, placing its centre at left + one
            // slot. With BalkenWidth 121.25: (2 * 136.25 - 200) * 0.5 = 36.25, so the title spans
            // 56.25 to 256.25, centre 156.25.
            var achseanfang = ((2 * (BalkenWidth + AbstandZwischenBalken)) - 200) * 0.5;

            // Exactly three entries select the layout with two compared bars; any other count
            // takes the four-bar layout, which reads bar 3.
            if (BuModel.BarSequences[0].EntriesList.Count == 3)
            {
                // Green height of bar 2 is 0 when the reference is 0, so no division by zero
                // occurs, and is capped at BalkenHeight when bar 2 exceeds the reference.
                double sichereHoeheBalken2 = 0;
                if (referenzBalken.WertGruen != 0)
                {
                    sichereHoeheBalken2 = BalkenHeight / referenzBalken.WertGruen * balken2.WertGruen;
                }

                if (balken2.WertGruen > referenzBalken.WertGruen)
                {
                    sichereHoeheBalken2 = BalkenHeight;
                }


                // Same guard for bar 1 but without the cap, so a bar 1 value above the reference
                // gives a green part taller than BalkenHeight.
                double sichereHoeheBalken1 = 0;

                if (referenzBalken.WertGruen != 0)
                {
                    sichereHoeheBalken1 = BalkenHeight / referenzBalken.WertGruen * balken1.WertGruen;
                }

                // Full-height backdrops: the reference in green with its value as tooltip, bars 1
                // and 2 in red with the difference reference minus value as tooltip.
                DrawBalken(x, y, BalkenWidth, BalkenHeight, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), referenzBalken.WertGruen) ?? "");
                DrawBalken(x + AbstandZwischenBalken + BalkenWidth, y, BalkenWidth, BalkenHeight, Balken3Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken1.WertGruen)) ?? "");
                DrawBalken(x + ((AbstandZwischenBalken + BalkenWidth) * 2), y, BalkenWidth, BalkenHeight, Balken3Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken2.WertGruen)) ?? "");

                // Shading over bar 1 is red; over bar 2 it turns green when the second sequence's
                // value for bar 2 is negative.
                if (BuModel.BUSpecial.Inflation != 0)
                {
                    FuelleInflationsflaeche(x + AbstandZwischenBalken + BalkenWidth, Constants.penRed.PenBackBrush);

                    if (balken2.WertRot >= 0)
                    {
                        FuelleInflationsflaeche(x + ((AbstandZwischenBalken + BalkenWidth) * 2), Constants.penRed.PenBackBrush);
                    }
                    else
                    {
                        FuelleInflationsflaeche(x + ((AbstandZwischenBalken + BalkenWidth) * 2), Constants.penGreen.PenBackBrush);
                    }
                }

                if (hoeheBalken2 > BalkenHeight)
                {
                    hoeheBalken2 = BalkenHeight;
                }


                if (hoeheBalken3 > BalkenHeight)
                {
                    hoeheBalken3 = BalkenHeight;
                }


                // Green value parts over the red backdrops; DrawBalken grows them upward from y.
                DrawBalken(x + AbstandZwischenBalken + BalkenWidth, y, BalkenWidth, sichereHoeheBalken1, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken1.WertGruen) ?? "");
                DrawBalken(x + ((AbstandZwischenBalken + BalkenWidth) * 2), y, BalkenWidth, sichereHoeheBalken2, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken2.WertGruen) ?? "");


                // Bracket: a vertical line in the middle of the first gap from y 38 to Height -
                // 30, a top line broken for the 200-wide title, and a vertical line at the gap
                // after bar 2.
                area.Children.Add(graphics.DrawLine(fiPoPen, left + (AbstandZwischenBalken * 0.5), 38, left + (AbstandZwischenBalken * 0.5), Height - 30));

                area.Children.Add(graphics.DrawLine(fiPoPen, left + (AbstandZwischenBalken * 0.5), 38, left + achseanfang, 38));
                area.Children.Add(graphics.DrawLine(fiPoPen, left + achseanfang + 200, 38, left + (2 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), 38));
                area.Children.Add(graphics.DrawLine(fiPoPen, left + (2 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), 38, left + (2 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), Height - 30));

                // Thicker ticks below the x-axis at the bracket's right end and at the y-axis.
                area.Children.Add(graphics.DrawLine(new FiPoPen(Colors.Black, 2), left + (2 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), Height - upper, left + (2 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), Height - upper + 10));
                area.Children.Add(graphics.DrawLine(new FiPoPen(Colors.Black, 2), left, Height - upper, left, Height - upper + 10));


                DrawText(Colors.Black, balken1.xAchseBeschriftung, x + AbstandZwischenBalken + BalkenWidth, Height - upper);
                DrawText(Colors.Black, balken2.xAchseBeschriftung, x + ((AbstandZwischenBalken + BalkenWidth) * 2), Height - upper);

                // Reference value at half of BalkenHeight, the middle of the reference bar; for
                // Height 400 with inflation: 400 - 40 - 260 + 130 = 230.
                DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), referenzBalken.WertGruen), x, Height - upper - BalkenHeight + ((BalkenHeight / 100) * 50));

                DrawText(Colors.Black, referenzBalken.xAchseBeschriftung, x, Height - upper);

                // WertRot labels appear in white at the middle of the red part above the green
                // one, and green values appear at the middle of the green part; each is drawn only
                // when positive.
                if (balken1.WertRot > 0)
                {
                    DrawText(Colors.White, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken1.WertRot), x + AbstandZwischenBalken + BalkenWidth, y - BalkenHeight + ((BalkenHeight - sichereHoeheBalken1) * 0.5) - vabstand);
                }
                if (balken1.WertGruen > 0)
                {
                    DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken1.WertGruen), x + AbstandZwischenBalken + BalkenWidth, y - (sichereHoeheBalken1 * .5) - vabstand);
                }

                if (balken2.WertRot > 0)
                {
                    DrawText(Colors.White, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken2.WertRot), x + ((AbstandZwischenBalken + BalkenWidth) * 2), y - BalkenHeight + ((BalkenHeight - sichereHoeheBalken2) * 0.5) - vabstand);
                }

                if (balken2.WertGruen > 0)
                {
                    DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken2.WertGruen), x + ((AbstandZwischenBalken + BalkenWidth) * 2), y - (sichereHoeheBalken2 * .5) - vabstand);
                }
            }
            else
            {
                // Four-bar layout: same order with a third compared bar three slots from x, and
                // all shading red.
                DrawBalken(x, y, BalkenWidth, BalkenHeight, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), referenzBalken.WertGruen) ?? "");
                DrawBalken(x + AbstandZwischenBalken + BalkenWidth, y, BalkenWidth, BalkenHeight, Balken3Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken1.WertGruen)) ?? "");
                DrawBalken(x + ((AbstandZwischenBalken + BalkenWidth) * 2), y, BalkenWidth, BalkenHeight, Balken3Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken2.WertGruen)) ?? "");
                DrawBalken(x + ((AbstandZwischenBalken + BalkenWidth) * 3), y, BalkenWidth, BalkenHeight, Balken3Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken3.WertGruen)) ?? "");
                if (BuModel.BUSpecial.Inflation != 0)
                {
                    FuelleInflationsflaeche(x + AbstandZwischenBalken + BalkenWidth, Constants.penRed.PenBackBrush);
                    FuelleInflationsflaeche(x + ((AbstandZwischenBalken + BalkenWidth) * 2), Constants.penRed.PenBackBrush);
                    FuelleInflationsflaeche(x + ((AbstandZwischenBalken + BalkenWidth) * 3), Constants.penRed.PenBackBrush);
                }

                // Caps each scaled height at BalkenHeight, so a value above the reference fills
                // its bar exactly.
                if (hoeheBalken1 > BalkenHeight)
                {
                    hoeheBalken1 = BalkenHeight;
                }
                if (hoeheBalken2 > BalkenHeight)
                {
                    hoeheBalken2 = BalkenHeight;
                }
                if (hoeheBalken3 > BalkenHeight)
                {
                    hoeheBalken3 = BalkenHeight;
                }
                DrawBalken(x + AbstandZwischenBalken + BalkenWidth, y, BalkenWidth, hoeheBalken1, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken1.WertGruen) ?? "");
                DrawBalken(x + ((AbstandZwischenBalken + BalkenWidth) * 2), y, BalkenWidth, hoeheBalken2, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken2.WertGruen) ?? "");
                DrawBalken(x + ((AbstandZwischenBalken + BalkenWidth) * 3), y, BalkenWidth, hoeheBalken3, Balken1Background, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken3.WertGruen) ?? "");

                // Same bracket as the three-bar layout, reaching to the gap after bar 3.
                area.Children.Add(graphics.DrawLine(fiPoPen, left + (AbstandZwischenBalken * 0.5), 38, left + (AbstandZwischenBalken * 0.5), Height - 30));
                area.Children.Add(graphics.DrawLine(fiPoPen, left + (AbstandZwischenBalken * 0.5), 38, left + achseanfang, 38));
                area.Children.Add(graphics.DrawLine(fiPoPen, left + achseanfang + 200, 38, left + (3 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), 38));
                area.Children.Add(graphics.DrawLine(fiPoPen, left + (3 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), 38, left + (3 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), Height - 30));

                area.Children.Add(graphics.DrawLine(new FiPoPen(Colors.Black, 2), left + (3 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), Height - upper, left + (3 * (AbstandZwischenBalken + BalkenWidth)) + (AbstandZwischenBalken * 0.5), Height - upper + 10));
                area.Children.Add(graphics.DrawLine(new FiPoPen(Colors.Black, 2), left, Height - upper, left, Height - upper + 10));

                // X-axis labels sit directly below the axis at Height - upper, one per bar.
                DrawText(Colors.Black, referenzBalken.xAchseBeschriftung, x, Height - upper);
                DrawText(Colors.Black, balken1.xAchseBeschriftung, x + AbstandZwischenBalken + BalkenWidth, Height - upper);
                DrawText(Colors.Black, balken2.xAchseBeschriftung, x + ((AbstandZwischenBalken + BalkenWidth) * 2), Height - upper);
                DrawText(Colors.Black, balken3.xAchseBeschriftung, x + ((AbstandZwischenBalken + BalkenWidth) * 3), Height - upper);
                // Reference texts at 10% and 80% of the bar height from its top, its value at 50%.
                DrawText(Colors.Black, referenzBalken.TextOben, x, Height - upper - BalkenHeight + ((BalkenHeight / 100) * 10));
                DrawText(Colors.Black, referenzBalken.TextUnten, x, Height - upper - BalkenHeight + ((BalkenHeight / 100) * 80));
                DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), referenzBalken.WertGruen), x, Height - upper - BalkenHeight + ((BalkenHeight / 100) * 50));
                if (balken1.WertGruen > 0)
                {
                    // y - BalkenHeight + (BalkenHeight - hoeheBalken1 * 0.5) reduces to y -
                    // hoeheBalken1 * 0.5, the middle of the green part, like the other green
                    // labels.
                    DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken1.WertGruen), x + AbstandZwischenBalken + BalkenWidth, y - BalkenHeight + (BalkenHeight - hoeheBalken1 * 0.5) - vabstand);
                }
                DrawText(Colors.Black, balken1.TextUnten, x + AbstandZwischenBalken + BalkenWidth, Height - upper - BalkenHeight + ((BalkenHeight / 100) * 80));

                // White labels show reference minus value in the middle of the red part, only when
                // that difference is positive.
                if (referenzBalken.WertGruen - balken1.WertGruen > 0)
                {
                    DrawText(Colors.White, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken1.WertGruen)), x + AbstandZwischenBalken + BalkenWidth, y - BalkenHeight + (BalkenHeight - hoeheBalken1) * 0.5 - vabstand);
                }

                if (referenzBalken.WertGruen - balken2.WertGruen > 0)
                {
                    DrawText(Colors.White, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken2.WertGruen)), x + ((AbstandZwischenBalken + BalkenWidth) * 2), y - BalkenHeight + (BalkenHeight - hoeheBalken2) * 0.5 - vabstand);
                }

                if (balken2.WertGruen > 0)
                {
                    DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken2.WertGruen), x + ((AbstandZwischenBalken + BalkenWidth) * 2), y - (hoeheBalken2 * .5) - vabstand);
                }

                if (referenzBalken.WertGruen - balken3.WertGruen > 0)
                {
                    DrawText(Colors.White, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), (referenzBalken.WertGruen - balken3.WertGruen)), x + ((AbstandZwischenBalken + BalkenWidth) * 3), y - BalkenHeight + (BalkenHeight - hoeheBalken3) * 0.5 - vabstand);
                }

                if (balken3.WertGruen > 0)
                {
                    DrawText(Colors.Black, string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), balken3.WertGruen), x + ((AbstandZwischenBalken + BalkenWidth) * 3), y - (hoeheBalken3 * .5) - vabstand);
                }
            }
            // Title in the bracket gap at y 25, width 200, starting at left + achseanfang; it
            // shows BUSpecial income and inflation through FormatHelper formats.
            DrawText(Colors.Black, "Lebensarbeitseinkommen (Netto) \n" + string.Format(FormatHelper.GetFormat(eStringFormat.Waehrung), BuModel.BUSpecial.Lebensarbeitseinkommen) + " bei " + string.Format(FormatHelper.GetFormat(eStringFormat.Prozent), BuModel.BUSpecial.Inflation),
                                                    left + achseanfang,
                                                    25,
                                                    200);
            // A width of 30 starting 7.5 left of left + 3 slots centres this year on left + 3
            // slots + 7.5, the x of the right-hand tick in the four-bar layout.
            DrawText(Colors.Black,
                                BuModel.BUSpecial.RentenbeginnJahr.ToString(),
                                left + (3 * (AbstandZwischenBalken + BalkenWidth)) - (AbstandZwischenBalken * 0.5),
                                Height - upper + 10,
                                30);
            // Centred on x = left, under the tick at the y-axis.
            DrawText(Colors.Black,
                                BuModel.BUSpecial.StartJahr.ToString(),
                                left - 15,
                                Height - upper + 10,
                                30);
            // Currency sign centred at left - 10, beside the top of the y-axis.
            DrawText(Colors.Black,
                                "€",
                                left - 25,
                                30,
                                30);
        }

        /// <summary>
        /// Adds a bold, centred, wrapping label whose top-left is set through its margin at (x, y);
        /// a width of -1 means BalkenWidth. Font size is read from BuModel, so it needs a model.
        /// </summary>
        private void DrawText(Color c, string s, double x, double y, double width = -1)
        {
            if (width == -1)
            {
                width = BalkenWidth;
            }
            // A NaN y, as a NaN Height would give, is moved to the top edge.
            if (double.IsNaN(y))
            {
                y = 0;
            }
            // Hit testing is off, so the mouse passes through the label to the bars beneath and
            // their tooltips.
            TextBlock tb1 = new TextBlock()
            {
                Width = width,
                Margin = new System.Windows.Thickness(x, y, 0, 0),
                FontSize = BuModel.BUSpecial.FontSize,
                FontWeight = FontWeights.Bold,
                TextAlignment = System.Windows.TextAlignment.Center,
                Text = s,
                IsHitTestVisible = false,
                Foreground = new System.Windows.Media.SolidColorBrush(c),
                TextWrapping = TextWrapping.Wrap
            };

            area.Children.Add(tb1);
        }

        /// <summary>
        /// Adds a black box with centred white text, 20 wider than a bar, at (x, y), turned 6
        /// degrees counter-clockwise about its top-left corner.
        /// </summary>
        private void DrawVersorgungslücke(string s, double x, double y)
        {
            Border b = new Border
            {
                Background = new System.Windows.Media.SolidColorBrush(Colors.Black)
            };

            TextBlock tb = new TextBlock
            {
                Foreground = new System.Windows.Media.SolidColorBrush(Colors.White)
            };

            b.Width = BalkenWidth + 20;
            tb.Width = BalkenWidth + 20;
            b.Margin = new System.Windows.Thickness(x, y, 0, 0);
            b.RenderTransform = new RotateTransform(-6);
            tb.TextAlignment = System.Windows.TextAlignment.Center;
            tb.FontSize = BuModel.BUSpecial.FontSize;
            tb.Text = s;
            b.Child = tb;

            area.Children.Add(b);
        }

        /// <summary>
        /// Draws a polyline with one point per pixel from x = left to Width - left - 1 plus an
        /// arrowhead at its end. On the curve, the rise above the bar tops is ChartHeight * ((i +
        /// 1) / Width)^1.5, reaching nearly ChartHeight at the right edge. For ChartHeight 100 and
        /// Width 600, i = 299 gives 100 * 0.5^1.5 ≈ 35.4, so the point lies at y 64.6.
        /// </summary>
        private void DrawLine(bool isKurve)
        {
            FiPoPen fiPoPen = new FiPoPen(Colors.Black, 2);
            double x = 0;
            double y = 0;
            System.Windows.Media.PointCollection pc = new System.Windows.Media.PointCollection();

            for (double i = left; i < Width - left; i++)
            {
                x = i;
                if (isKurve)
                {
                    y = ChartHeight * Math.Pow((i + 1) / Width, 1.5);
                }
                else
                {
                    // The point then lands at ChartHeight - (ChartHeight - 55) = 55 for every x;
                    // with Height 400 that is 10 above the bar tops at 65.
                    y = ChartHeight - 55;
                }
                pc.Add(new System.Windows.Point(x, ChartHeight - y));
            }

            // x and y still hold the last loop values, so both strokes meet at the line's end and
            // form its arrowhead.
            if (isKurve)
            {
                area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(x - 8, ChartHeight - y - 4), new System.Windows.Point(x, ChartHeight - y)));
                area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(x - 4, ChartHeight - y + 8), new System.Windows.Point(x, ChartHeight - y)));
            }
            else
            {
                area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(x - 5, ChartHeight - y - 6), new System.Windows.Point(x + 2, ChartHeight - y)));
                area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(x - 5, ChartHeight - y + 6), new System.Windows.Point(x + 2, ChartHeight - y)));
            }

            // Draws the collected points as one path through graphics, with rounded joins.
            Path p = graphics.DrawObject(fiPoPen, pc, null);
            p.StrokeLineJoin = PenLineJoin.Round;
            area.Children.Add(p);
        }

        /// <summary>
        /// Draws the y-axis from top down to Height - upper and the x-axis from left to Width -
        /// left, each ending in a two-stroke arrowhead.
        /// </summary>
        private void DrawAchse()
        {
            FiPoPen fiPoPen = new FiPoPen(Colors.Black, 2);


            area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(left, top), new System.Windows.Point(left, Height - upper)));

            area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(left, Height - upper), new System.Windows.Point(Width - left, Height - upper)));

            area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(left - 6, top + 5), new System.Windows.Point(left, top)));
            area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(left + 6, top + 5), new System.Windows.Point(left, top)));

            area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(Width - left - 5, Height - upper - 6), new System.Windows.Point(Width - left + 2, Height - upper)));
            area.Children.Add(graphics.DrawLine(fiPoPen, new System.Windows.Point(Width - left - 5, Height - upper + 6), new System.Windows.Point(Width - left + 2, Height - upper)));
        }

        /// <summary>
        /// Adds a bar of the given height rising from bottom y at left x, filled and outlined with
        /// background, with a tooltip whose text is black on the green brush and white otherwise.
        /// </summary>
        private void DrawBalken(double x, double y, double width, double height, System.Windows.Media.Brush background, string ToolTipText = null)
        {
            // A negative height, as a negative value gives, becomes an empty bar.
            if (height < 0)
            {
                height = 0;
            }

            FiPoPen fiPoPen = new FiPoPen(background, Colors.Black, 1)
            {
                PenBrush = background
            };

            System.Windows.Media.Brush fontBackBrusch = new System.Windows.Media.SolidColorBrush(Colors.White);

            // Brush equality here compares references, so black is chosen only when the passed
            // brush is the very object Balken1Background returns.
            if (background == Balken1Background)
            {
                fontBackBrusch = new System.Windows.Media.SolidColorBrush(Colors.Black);
            }


            fpToolTip fpToolTip = new fpToolTip();

            fpToolTip.setToolTip(ToolTipText, background, fontBackBrusch);

            // Top margin of the bar; infinite or NaN results, which the scaled heights produce
            // when the reference value is 0, become 0.
            var h = y - height;
            if (double.IsInfinity(h) || double.IsNaN(h))
            {
                h = 0;
            }


            fpBorder borderElement = new fpBorder()
            {
                Background = fiPoPen.PenBackBrush,
                BorderBrush = fiPoPen.PenBrush,
                BorderThickness = new Thickness(fiPoPen.PenThickness),
                Width = width,
                Height = height,
                Margin = new System.Windows.Thickness(x, h, 0, 0),
                fpToolTip = fpToolTip
            };
            area.Children.Add(borderElement);
        }

        private void FuelleInflationsflaeche(double x, System.Windows.Media.Brush brush)
        {
            FiPoPen fiPoPen = new FiPoPen(brush, Colors.Black, 1);
            fiPoPen.PenBrush = brush;

            var y = Height - upper - BalkenHeight;

            System.Windows.Media.PointCollection pc = new System.Windows.Media.PointCollection();
            double vabstand = 5;

            double z = 0;

            // One point per pixel across the bar width minus one; z keeps the curve value at the
            // bar's left edge so the outline can close there.
            for (double i = x; i < x + BalkenWidth - 1; i++)
            {
                y = ChartHeight * Math.Pow((i + 1) / Width, 1.5);
                if (i == x)
                {
                    z = y;
                }

                pc.Add(new System.Windows.Point(i, ChartHeight + 10 - y - vabstand));
            }

            // Base corners at Height - BalkenHeight - upper - vabstand, which equals ChartHeight -
            // 5, then back up to the first curve point to close the shape.
            pc.Add(new System.Windows.Point(x + BalkenWidth - 1, Height - BalkenHeight - upper - vabstand));
            pc.Add(new System.Windows.Point(x, Height - BalkenHeight - upper - vabstand));
            pc.Add(new System.Windows.Point(x, ChartHeight + 10 - z - vabstand));

            // The closed point list is drawn as one filled path with rounded joins.
            Path p = graphics.DrawObject(fiPoPen, pc, null);
            p.StrokeLineJoin = PenLineJoin.Round;
            area.Children.Add(p);
        }
    }
}
