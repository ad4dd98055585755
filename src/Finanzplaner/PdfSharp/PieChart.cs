/*
 * Draws pie and ring charts with titles, a footer and slice labels onto a PDF page, through a
 * PdfCentimeterDrawer_NEU built on the DWrapper passed in. Callers fill Titles, Footer and
 * DataPoints and then call Draw (an exploded pie with labels outside) or DrawRund (a ring with
 * labels). Both stack titles, chart and footer from top to bottom. The two DrawProzentRundChart
 * methods instead replace the data points themselves and write a percentage in the ring's centre.
 * All steps share the one drawer, so each sets its font, colours and pen just before drawing, and
 * heights are measured with whichever font is current; slice sizes come from each point's share of
 * the summed values, recomputed on every draw.
 */
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using System;
using System.Collections.ObjectModel;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// Instances keep state between calls: the percent methods overwrite DataPoints and switch off
    /// the border and label lines for all later draws on the same instance.
    /// </summary>
    public sealed class PieChart
    {
        /// <summary>
        /// Gap between slice edge and label in DrawPie when label lines are hidden.
        /// </summary>
        private const Double _FinanzcheckScale = 0.35;
        /// <summary>
        /// Gap between slice edge and label in DrawPie when label lines are shown; 0.9 puts the
        /// label past the line, which ends 0.5 beyond the edge.
        /// </summary>
        private const Double _RundDiagrammPercentWertScale = 0.9;


        // Pie
        private const Double LabelLineStart = 0.1;
        /// <summary>
        /// Label lines run radially from LabelLineStart to LabelLineEnd beyond the slice edge in
        /// Draw and DrawRundChart; DrawPie uses the same 0.1 and 0.5 as literals.
        /// </summary>
        private const Double LabelLineEnd = 0.5;

        /// <summary>
        /// Sum of all data point values from the latest draw; each point's Percent is its value
        /// times 100 divided by this, e.g. values 30 and 90 give a total of 120 and shares of 25
        /// and 75.
        /// </summary>
        private Double _finalFactor;

        /// <summary>
        /// Distance each slice in DrawPie is pushed out from the centre along its middle angle,
        /// exposed as CenterOffset; the ring routines do not use it.
        /// </summary>
        private Double VerlaufWidthGesamt = 0.2;
        private Collection<TextBlock> _titles = new Collection<TextBlock>();

        /// <summary>
        /// Footer text block; GetFooterHeight treats it as absent when its Text is null or empty.
        /// </summary>
        private TextBlock _footer;
        private DataPointCollection _DataPoints = new DataPointCollection();
        /// <summary>
        /// Read by all three chart routines; label lines also make the radius sizing reserve a 1.8
        /// margin instead of 0.7.
        /// </summary>
        private Boolean _showLabelLines = true;
        /// <summary>
        /// Only DrawRundChart reads this; Draw always places labels inside and DrawPie always
        /// outside.
        /// </summary>
        private Boolean _placeLabelsOutside = false;
        /// <summary>
        /// When false, each slice is outlined in its own fill colour, so no separate border shows
        /// between slices.
        /// </summary>
        private Boolean _showPieBorder = true;
        /// <summary>
        /// Added only to the titles' top; the chart below is placed as if this were zero.
        /// </summary>
        private Double _titlesYOffset;
        /// <summary>
        /// Extra downward shift of the footer only; the chart height is not reduced by it.
        /// </summary>
        private Double _footerYOffset;
        /// <summary>
        /// Single drawer used by every drawing step; its font, colour and pen settings carry over
        /// from one call to the next.
        /// </summary>
        private PdfCentimeterDrawer_NEU _centimeterDrawer;

        // Fonts
        private XFont _labelFont = new XFont("Arial", 6,XFontStyle.Bold);

        // Colors
        private XColor _labelColor = XColors.Black;
        /// <summary>
        /// Pen colour for slice borders and label lines.
        /// </summary>
        private XColor _lineColor = XColors.Black;
        /// <summary>
        /// ColorA to ColorD fill the slices made by the two percent methods, in the order those
        /// methods add their points.
        /// </summary>
        public XColor ColorA = XColors.Green;
        public XColor ColorB = XColors.Orange;
        public XColor ColorC = XColors.Pink;
        public XColor ColorD = XColors.BlueViolet;
        /// <summary>
        /// Colour of the centre percentage text written by the percent methods.
        /// </summary>
        public XColor TextColor = XColors.Black;



        
        public Boolean DrawProzentWerte;

        /// <summary>
        /// Selects a larger inner circle in the private Draw (0.85 instead of 0.75 of the radius)
        /// and the cover-page font for the centre text.
        /// </summary>
        public Boolean IsFinanzCheckDeckblatt;

        /// <summary>
        /// Keeps the settings for the blue-theme checks and wraps the graphics in the drawer; the
        /// footer defaults to Far alignment because DrawFooter anchors it at the right edge of the
        /// area.
        /// </summary>
        public PieChart(DWrapper graphics, Einstellungen einstellungen)
        {
            Einstellungen = einstellungen;
            _centimeterDrawer = new PdfCentimeterDrawer_NEU(graphics);

            _footer = new TextBlock();
            _footer.Format = new XStringFormat();
            _footer.Format.Alignment = XStringAlignment.Far;
            _footer.Format.LineAlignment = XLineAlignment.Near;
            _footer.Font = new XFont("Arial", 6,XFontStyle.Bold);
            

        }

        public XColor LabelColor
        {
            get { return _labelColor; }
            set { _labelColor = value; }
        }

        public XColor LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        public XFont LabelFont
        {
            get { return _labelFont; }
            set { _labelFont = value; }
        }

        /// <summary>
        /// Get-only; callers add title blocks, drawn one per line from top to bottom.
        /// </summary>
        public Collection<TextBlock> Titles
        {
            get { return _titles; }
        }

        public TextBlock Footer
        {
            get { return _footer; }
            set { _footer = value; }
        }

        public Double CenterOffset
        {
            get { return VerlaufWidthGesamt; }
            set { VerlaufWidthGesamt = value; }
        }

        /// <summary>
        /// Get-only; callers add points with a value, a colour and optional text, while the percent
        /// methods clear and refill it.
        /// </summary>
        public DataPointCollection DataPoints
        {
            get { return _DataPoints; }
        }

        public Boolean ShowLabelLines
        {
            get { return _showLabelLines; }
            set { _showLabelLines = value; }
        }
        public Boolean PlaceLabelsOutside
        {
            get { return _placeLabelsOutside; }
            set { _placeLabelsOutside = value; }
        }

        public Boolean ShowPieBorder
        {
            get { return _showPieBorder; }
            set { _showPieBorder = value; }
        }

        public Double TitlesYOffset
        {
            get { return _titlesYOffset; }
            set { _titlesYOffset = value; }
        }

        public Double FooterYOffset
        {
            get { return _footerYOffset; }
            set { _footerYOffset = value; }
        }

        /// <summary>
        /// Set once in the constructor; Optionen.UseBlueTheme turns titles, footer, DrawPie labels
        /// and DrawPie label lines white.
        /// </summary>
        private Einstellungen Einstellungen
        {
            get;
        }

        /// <summary>
        /// Splits the area into a titles band, the pie and a footer band. Example: top 2, height
        /// 10, one title 0.5 high and a footer 0.4 high give pieHeight 9.1, a pie band from 2.5 to
        /// 11.6 and the footer at 11.6 plus FooterYOffset.
        /// </summary>
        public void Draw(Double left, Double top, Double width, Double height)
        {
            // Heights are measured before anything is drawn, with whatever font the shared drawer
            // holds at this point.
            Double footerHeight = GetFooterHeight();
            Double titlesHeight = GetTitlesHeight();
            Double pieHeight = height - footerHeight - titlesHeight;

            DrawTitles(left, top + TitlesYOffset, width, titlesHeight);
            DrawPie(left, top +titlesHeight   , width, ref pieHeight);
            DrawFooter(left, top + pieHeight + titlesHeight + FooterYOffset, width, footerHeight);
        }

        /// <summary>
        /// Draws a two-slice ring for one percentage: prozent in ColorA, then the remainder in
        /// ColorB, with the value written in the centre. The square of side durchmesser is the
        /// whole chart area, and no titles or footer are drawn. Border and label lines are switched
        /// off and stay off for later calls. Example: prozent 30 gives points 30 and 70, slices of
        /// 108 and 252 degrees.
        /// </summary>
        public void DrawProzentRundChart(Double left, Double top, Double durchmesser,Double prozent)
        {

            //alles als datenpunkte
            _showPieBorder = false;
            _DataPoints.Clear();
            _DataPoints.Add(new DataPoint(prozent) { Color = ColorA });
            _DataPoints.Add(new DataPoint(100 - prozent) { Color = ColorB });
            _showLabelLines = false;




            Double pieHeight = durchmesser;
            // Points are replaced on every call, so each call draws only its own points.
            Draw(left, top, durchmesser, ref pieHeight, IsFinanzCheckDeckblatt);


            // text fontsize muss bei deckblatt abhängig von größe einzellne werte
            //werte wenig größer finanzcheck deck
            _centimeterDrawer.TextColor = XColors.Black;
            // Centre font is the cover-page heading font, or by diameter bold 16 from 6.5 up, bold
            // 11 from 5 to below 6.5, otherwise bold 9; a diameter of 5.5 picks bold 11.
            if (this.IsFinanzCheckDeckblatt)
            {
                _centimeterDrawer.TextFont = PdfConstants.FontFinanzCheckDeckblattUeberschrift; 
            }
            else
            {
                if (durchmesser >= 6.5)
                {
                    _centimeterDrawer.TextFont = PdfConstants.bold_font_16;
                }
                else if (durchmesser >= 5)
                {

                    _centimeterDrawer.TextFont = PdfConstants.bold_font_11;

                }
                else
                {
                    _centimeterDrawer.TextFont = PdfConstants.bold_font_9;
                }
            }
                _centimeterDrawer.TextColor = this.TextColor;
            // Written at (left + durchmesser/2, top + durchmesser/2), the same centre Draw
            // computes from these arguments, with centred alignment.
            _centimeterDrawer.DrawText((prozent).toProzentString0(eStringFormatZero.Percent), left +durchmesser / 2, top +durchmesser / 2, XStringFormats.Center);
        }
        /// <summary>
        /// Four-slice ring: the remainder 100 − A − B − C first in ColorA, then A, B and C in
        /// ColorB to ColorD, with the sum A + B + C in the centre. Example: A 20, B 15 and C 10
        /// give a remainder slice of 55 and the centre text for 45. Like the two-slice version, it
        /// turns off the border and label lines for good.
        /// </summary>
        public void DrawProzentRundChartMIRINIAErgebnis(Double left, Double top, Double durchmesser, Double prozentA,Double prozentB,Double prozentC)
        {
            
            // When A + B + C comes within 0.05 of 100 or exceeds it, the remainder is 0.05 or less
            // and its slice is skipped by Draw.
            var restProzent =100 - prozentA-prozentB-prozentC;
            var persenGesamt =prozentA+prozentB+prozentC;

            //alles als datenpunkte
            _showPieBorder = false;
            _DataPoints.Clear();
            _DataPoints.Add(new DataPoint(restProzent) { Color = ColorA });
            _DataPoints.Add(new DataPoint(prozentA) { Color = ColorB });
            _DataPoints.Add(new DataPoint(prozentB) { Color = ColorC }) ;
            _DataPoints.Add(new DataPoint(prozentC) { Color = ColorD }) ;

            _showLabelLines = false;

            Double pieHeight = durchmesser;
            Draw(left, top, durchmesser, ref pieHeight, IsFinanzCheckDeckblatt);

            // text fontsize muss bei deckblatt abhängig von größe einzellne werte

            //werte wenig größer finanzcheck deck
            _centimeterDrawer.TextColor = XColors.Black;
            // Same font choice by cover-page flag and diameter as in DrawProzentRundChart.
            if (this.IsFinanzCheckDeckblatt)
            {
                _centimeterDrawer.TextFont = PdfConstants.FontFinanzCheckDeckblattUeberschrift;
            }
            else
            {
                if (durchmesser >= 6.5)
                {
                    _centimeterDrawer.TextFont = PdfConstants.bold_font_16;
                }
                else if (durchmesser >= 5)
                {

                    _centimeterDrawer.TextFont = PdfConstants.bold_font_11;

                }
                else
                {
                    _centimeterDrawer.TextFont = PdfConstants.bold_font_9;
                }
            }
            _centimeterDrawer.TextColor = this.TextColor;
            _centimeterDrawer.DrawText(persenGesamt.toProzentString0(eStringFormatZero.Percent), left + durchmesser / 2, top + durchmesser / 2, XStringFormats.Center);


        }

        /// <summary>
        /// Same three-band layout as Draw, but the middle band holds the ring drawn by
        /// DrawRundChart instead of the exploded pie.
        /// </summary>
        public void DrawRund(Double left, Double top, Double width, Double height)
        {

            Double footerHeight = GetFooterHeight();
            Double titlesHeight = GetTitlesHeight();
            Double pieHeight = height - footerHeight - titlesHeight;

            DrawTitles(left, top + TitlesYOffset, width, titlesHeight);
            DrawRundChart(left, top + titlesHeight, width, ref pieHeight);
            DrawFooter(left, top + pieHeight + titlesHeight + FooterYOffset, width, footerHeight);
        }

        /// <summary>
        /// Adds one line height per title, measured with whatever font the drawer currently holds;
        /// with no titles the band is 0.
        /// </summary>
        private Double GetTitlesHeight()
        {
            if (_titles.Count == 0)
            {
                return 0.0;
            }

            Double titlesHeight = 0.0;
            for (int index = 0; index <= _titles.Count - 1; index++)
            {
                TextBlock title = _titles[index];

                titlesHeight += _centimeterDrawer.MeasureTextHeight();
            }
            return titlesHeight;
        }

        /// <summary>
        /// One line height when footer text is set, otherwise 0, so an empty footer takes no space
        /// and the chart gets the rest of the height.
        /// </summary>
        private Double GetFooterHeight()
        {
            if (String.IsNullOrEmpty(_footer.Text))
            {
                return 0.0;
            }

            return _centimeterDrawer.MeasureTextHeight();
        }

        /// <summary>
        /// Draws a ring: coloured slices at the full radius, then a white disc of ProzentAsFactor
        /// times the radius over the middle. Only the two percent methods call it. Points with a
        /// value of 0.05 or less are not drawn but still count in the total.
        /// </summary>
        private void Draw(Double left, Double top, Double width, ref Double height, Boolean IsFinanzCheckDeckblatt = false)
        {
            // Share of the outer radius covered by the white disc, so the coloured band keeps 15%
            // or 25% of the radius.
            Double ProzentAsFactor = IsFinanzCheckDeckblatt ? 0.85 : 0.75;
            Double startAngle = 0;
            Double sweepAngle = 0;
            Double pieRadiusX = 0;
            var round = new XStringFormat();
            round.LineAlignment = XLineAlignment.Center;

            // Centre of the given area; the height is used as given, so the ring stays centred
            // when the radius is reduced to fit the width.
            Double cx = left + width / 2;
            Double cy = top + height / 2;
            Double gAngle;
            Double gX;
            Double gY;

            String longestDataPointText = String.Empty;
            // The radius sizing below measures text with the label font, so the font must be set
            // first.
            _centimeterDrawer.TextFont = _labelFont;
            _centimeterDrawer.TextColor = _labelColor;
            _finalFactor = 0;
            // Sums the values and picks the text with the most characters, whose measured width is
            // used as the widest label when sizing the radius.
            for (int index = 0; index <= _DataPoints.Count - 1; index++)
            {
                _finalFactor += _DataPoints[index].YAxisValue;
                if (!String.IsNullOrEmpty(_DataPoints[index].Text))
                {
                    if (_DataPoints[index].Text.Length > longestDataPointText.Length)
                    {
                        longestDataPointText = _DataPoints[index].Text;
                    }
                }
            }

            // A zero total would divide by zero in the next loop, so nothing is drawn, not even
            // the inner disc.
            if (_finalFactor == 0)
            {
                return;
            }
            for (int index = 0; index <= _DataPoints.Count - 1; index++)
            {
                _DataPoints[index].Percent = 100 / _finalFactor * _DataPoints[index].YAxisValue;
            }

            // Radius from the height: subtract the margin (1.8 with label lines, 0.7 without) and
            // two text lines, then halve; a width-based value that reserves 1.7 times the longest
            // label's width wins when smaller. Example: height and width 5, no lines, text height
            // 0.3, no label text: (5 − 0.7 − 0.6)/2 = 1.85 against (5 − 0.7)/2 = 2.15, so the
            // radius is 1.85.
            if (_showLabelLines)
            {
                var format = new XStringFormat();
                format.Alignment = XStringAlignment.Far;
                format.LineAlignment = XLineAlignment.Center;
                pieRadiusX = (height - 1.8 - (_centimeterDrawer.MeasureTextHeight() * 2)) / 2;

                Double autoWidth = (width - 1.8 - (1.7 * _centimeterDrawer.MeasureTextWidth(longestDataPointText))) / 2;
                if (autoWidth < pieRadiusX)
                {
                    pieRadiusX = autoWidth;
                }
            }
            else
            {
                pieRadiusX = (height - 0.7 - (_centimeterDrawer.MeasureTextHeight() * 2)) / 2;

                Double autoWidth = (width - 0.7 - (1.7 * _centimeterDrawer.MeasureTextWidth(longestDataPointText))) / 2;
                if (autoWidth < pieRadiusX)
                {
                    pieRadiusX = autoWidth;
                }
            }






            // sweepAngle holds the running end angle, so each drawn slice starts where the
            // previous drawn one ended and spans its Percent of 360 degrees; skipped points add
            // nothing to it.
            for (int index = 0; index < _DataPoints.Count; index++)
            {
                if (_DataPoints[index].YAxisValue > 0.05)
                {
                    startAngle = sweepAngle;
                    sweepAngle += 360 * _DataPoints[index].Percent / 100;

                    // Calculate the angle
                    gAngle = (startAngle + ((sweepAngle - startAngle) / 2)) / 180 * Math.PI;
                    // Unit vector toward the slice's middle angle, converted to radians; e.g. a
                    // slice from 0 to 90 degrees has its middle at 45, giving about (0.707,
                    // 0.707).
                    gX = Math.Cos(gAngle);
                    gY = Math.Sin(gAngle);

                    if (_showPieBorder)
                    {
                        _centimeterDrawer.PenColor = _lineColor;
                    }
                    else
                    {
                        _centimeterDrawer.PenColor = _DataPoints[index].Color;
                    }

                    _centimeterDrawer.PenThickness = 0.01;
                    _centimeterDrawer.FillColor = _DataPoints[index].Color;
                    _centimeterDrawer.FillColor2 = _DataPoints[index].Color;
                    // Placed by the bounding square's top-left corner, centre minus radius; the
                    // zero factors leave the slice unshifted, unlike in DrawPie.
                    _centimeterDrawer.DrawPie(cx - pieRadiusX + 0 * gX, cy - pieRadiusX + 0 * gY, ((pieRadiusX) * 2), ((pieRadiusX) * 2), startAngle, sweepAngle - startAngle,true);

                    if (_showLabelLines)
                    {



                        // Draw little lines

                        _centimeterDrawer.PenColor = _lineColor;
                        _centimeterDrawer.PenThickness = 0.0353;
                        // Radial tick from 0.1 to 0.5 beyond the outer edge, pointing at the
                        // slice's middle.
                        _centimeterDrawer.DrawLine(cx + ((pieRadiusX + LabelLineStart) * gX), cy + ((pieRadiusX + LabelLineStart) * gY), cx + ((pieRadiusX + LabelLineEnd) * gX), cy + ((pieRadiusX + LabelLineEnd) * gY));
                    }

                    // The label width is that of its widest line, after splitting at line breaks
                    // and measuring in the round-chart font.
                    _centimeterDrawer.TextFont = PdfConstants.RundChartFont;
                    Double textWidht= 0;
                    if (!String.IsNullOrEmpty(_DataPoints[index].Text))
                    {
                        foreach (String text in _DataPoints[index].Text.Split('\n'))
                        {
                            var t = _centimeterDrawer.MeasureTextWidth(text);
                            if(t> textWidht)
                            {
                                textWidht = t;
                            }
                        }
                    }



                    Double half = 0;
                    half = (textWidht / 2) * -1;
                    // Draw labels
                    Double pieDataPointLabelX = cx + (pieRadiusX * (1 - (ProzentAsFactor / 2)) * gX )+ half;
                    Double pieDataPointLabelY = cy + (pieRadiusX * (1 - (ProzentAsFactor / 2)) * gY) - (_centimeterDrawer.MeasureTextHeight() / 2);
                    // The box is 0.1 wider than the widest line and 5 high, with centred
                    // paragraphs, so multi-line labels run downward from the computed top.
                    XRect rect = new XRect(pieDataPointLabelX, pieDataPointLabelY, textWidht + 0.1, 5);
                    String text2 = _DataPoints[index].Text;
                    _centimeterDrawer.DrawSimpleTextblock(rect, text2, new XStringFormat(), XParagraphAlignment.Center, 1);
                    continue;
                }
            }

            #region "inner circle"
            // The white disc over the middle turns the pie into a ring; its sweep is the
            // accumulated slice angle plus 360, and the angle vector is multiplied by zero, so the
            // disc stays centred.
            startAngle = 0;
            sweepAngle += 360;
            // Example: radius 1.85 with factor 0.75 gives an inner radius of about 1.39.
            pieRadiusX = pieRadiusX * ProzentAsFactor;
            // Calculate the angle
            var n1 = (startAngle + ((sweepAngle - startAngle) / 2)) / 180 * Math.PI;
            gX = Math.Cos(n1);
            gY = Math.Sin(n1);

            _centimeterDrawer.PenColor = XColors.White;
            _centimeterDrawer.PenThickness = 0.01;
            _centimeterDrawer.FillColor = XColors.White;
            _centimeterDrawer.FillColor2 = XColors.White;
            _centimeterDrawer.DrawPie(cx - pieRadiusX + 0 * gX, cy - pieRadiusX + 0 * gY, ((pieRadiusX) * 2), ((pieRadiusX) * 2), startAngle, sweepAngle - startAngle, true);
            #endregion
        }


        /// <summary>
        /// Ring chart for DrawRund: the same sizing, slice and label-line steps as the private
        /// Draw, with an inner disc of half the radius and a choice of inside or outside labels.
        /// </summary>
        private void DrawRundChart(Double left, Double top, Double width, ref Double height)
        {
            // With half the radius covered, inner labels land at 1 − 0.5/2 = 0.75 of the radius,
            // the middle of the coloured band between 0.5 and 1.
            Double ProzentAsFactor = 0.5 ;
            Double startAngle = 0;
            Double sweepAngle = 0;
            Double pieRadiusX = 0;
            var round = new XStringFormat();
            round.LineAlignment = XLineAlignment.Center;

            Double cx = left + width / 2;
            Double cy = top + height / 2;
            Double gAngle;
            Double gX;
            Double gY;

            String longestDataPointText = String.Empty;
            _centimeterDrawer.TextFont = _labelFont;
            _centimeterDrawer.TextColor = _labelColor;
            _finalFactor = 0;
            for (int index = 0; index <= _DataPoints.Count - 1; index++)
            {
                _finalFactor += _DataPoints[index].YAxisValue;
                if (!String.IsNullOrEmpty(_DataPoints[index].Text))
                {
                    if (_DataPoints[index].Text.Length > longestDataPointText.Length)
                    {
                        longestDataPointText = _DataPoints[index].Text;
                    }
                }
            }

            if (_finalFactor == 0)
            {
                return;
            }
            for (int index = 0; index <= _DataPoints.Count - 1; index++)
            {
                _DataPoints[index].Percent = 100 / _finalFactor * _DataPoints[index].YAxisValue;
            }

            if (_showLabelLines)
            {
                var format = new XStringFormat();
                format.Alignment = XStringAlignment.Far;
                format.LineAlignment = XLineAlignment.Center;
                pieRadiusX = (height - 1.8 - (_centimeterDrawer.MeasureTextHeight() * 2)) / 2;

                Double autoWidth = (width - 1.8 - (1.7 * _centimeterDrawer.MeasureTextWidth(longestDataPointText))) / 2;
                if (autoWidth < pieRadiusX)
                {
                    pieRadiusX = autoWidth;
                }
            }
            else
            {
                pieRadiusX = (height - 0.7 - (_centimeterDrawer.MeasureTextHeight() * 2)) / 2;

                Double autoWidth = (width - 0.7 - (1.7 * _centimeterDrawer.MeasureTextWidth(longestDataPointText))) / 2;
                if (autoWidth < pieRadiusX)
                {
                    pieRadiusX = autoWidth;
                }
            }




            for (int index = 0; index < _DataPoints.Count; index++)
            {
                if (_DataPoints[index].YAxisValue > 0.05)
                {
                    startAngle = sweepAngle;
                    sweepAngle += 360 * _DataPoints[index].Percent / 100;

                    // Calculate the angle
                    gAngle = (startAngle + ((sweepAngle - startAngle) / 2)) / 180 * Math.PI;
                    gX = Math.Cos(gAngle);
                    gY = Math.Sin(gAngle);

                    if (_showPieBorder)
                    {
                        _centimeterDrawer.PenColor = _lineColor;
                    }
                    else
                    {
                        _centimeterDrawer.PenColor = _DataPoints[index].Color;
                    }

                    _centimeterDrawer.PenThickness = 0.01;
                    _centimeterDrawer.FillColor = _DataPoints[index].Color;
                    _centimeterDrawer.FillColor2 = _DataPoints[index].Color;
                    _centimeterDrawer.DrawPie(cx - pieRadiusX + 0 * gX, cy - pieRadiusX + 0 * gY, ((pieRadiusX) * 2), ((pieRadiusX) * 2), startAngle, sweepAngle - startAngle, false);

                    if (_showLabelLines)
                    {
                        // Draw little lines
                        _centimeterDrawer.PenColor = _lineColor;
                        _centimeterDrawer.PenThickness = 0.0353;
                        _centimeterDrawer.DrawLine(cx + ((pieRadiusX + LabelLineStart) * gX), cy + ((pieRadiusX + LabelLineStart) * gY), cx + ((pieRadiusX + LabelLineEnd) * gX), cy + ((pieRadiusX + LabelLineEnd) * gY));
                    }

                    _centimeterDrawer.TextFont = PdfConstants.RundChartFont;
                    Double textWidht = 0;
                    if (!String.IsNullOrEmpty(_DataPoints[index].Text))
                    {
                        foreach (String text in _DataPoints[index].Text.Split('\n'))
                        {
                            var t = _centimeterDrawer.MeasureTextWidth(text);
                            if (t > textWidht)
                            {
                                textWidht = t;
                            }
                        }
                    }



                    Double half = 0;
                    half = (textWidht / 2) * -1;
                    // Draw labels
                    Double pieDataPointLabelX = 0;
                    Double pieDataPointLabelY = 0;


                    // Outside labels start 0.5 beyond the edge along the slice's middle; on the
                    // left half (gX below 0) the box moves left by the text width, so the text
                    // ends near that point and extends away from the ring.
                    if (_placeLabelsOutside)
                    {
                        pieDataPointLabelX = cx + ((pieRadiusX + 0.5) * gX);
                        if (gX < 0)
                        {
                            pieDataPointLabelX -= textWidht;
                        }

                        pieDataPointLabelY = cy + ((pieRadiusX + 0.5) * gY) - (_centimeterDrawer.MeasureTextHeight() / 2);
                    }
                    else
                    {
                        pieDataPointLabelX = cx + (pieRadiusX * (1 - (ProzentAsFactor / 2)) * gX )+ half;
                        pieDataPointLabelY = cy + (pieRadiusX * (1 - (ProzentAsFactor / 2)) * gY) - (_centimeterDrawer.MeasureTextHeight() / 2);
                    }


                    XRect rect = new XRect(pieDataPointLabelX, pieDataPointLabelY, textWidht+0.1, 5);
                    String text2 = _DataPoints[index].Text;
                    _centimeterDrawer.DrawSimpleTextblock(rect, text2, new XStringFormat(), XParagraphAlignment.Center, 1);
                    continue;
                }
            }
            {

                #region "inner circle"
                // Same white disc as in Draw, here at half the outer radius.
                startAngle = 0;
                sweepAngle += 360;
                pieRadiusX = pieRadiusX * ProzentAsFactor;
                // Calculate the angle
                var n1 = (startAngle + ((sweepAngle - startAngle) / 2)) / 180 * Math.PI;
                gX = Math.Cos(n1);
                gY = Math.Sin(n1);

                _centimeterDrawer.PenColor = XColors.White;
                _centimeterDrawer.PenThickness = 0.01;
                _centimeterDrawer.FillColor = XColors.White;
                _centimeterDrawer.FillColor2 = XColors.White;
                _centimeterDrawer.DrawPie(cx - pieRadiusX + 0 * gX, cy - pieRadiusX + 0 * gY, ((pieRadiusX) * 2), ((pieRadiusX) * 2), startAngle, sweepAngle - startAngle, false);
                #endregion
            }
        }


        /// <summary>
        /// Exploded pie for Draw: each slice is pushed VerlaufWidthGesamt outward along its middle
        /// angle and labelled outside, with no inner disc. Unlike the ring routines, it reads
        /// Text.Length and splits Text directly, so every data point needs non-null Text here.
        /// </summary>
        private void DrawPie(Double left, Double top, Double width, ref Double height)
        {
            Double startAngle = 0;
            Double sweepAngle = 0;
            Double r = 0;
            var round = new XStringFormat();
            round.LineAlignment = XLineAlignment.Center;

            Double cx = left + width / 2;
            Double cy = top + height / 2;
            Double gAngle;
            Double gX;
            Double gY;

            String longestDataPointText = String.Empty;
            _centimeterDrawer.TextFont = _labelFont;
            _centimeterDrawer.TextColor = _labelColor;
            // The blue theme switches label text to white; the label lines get the same switch
            // further down.
            if (Einstellungen.Optionen.UseBlueTheme)
            {
                _centimeterDrawer.TextColor = XColors.White;
            }
            _finalFactor = 0;
            for (int index = 0; index <= _DataPoints.Count - 1; index++)
            {
                _finalFactor += _DataPoints[index].YAxisValue;
                if (_DataPoints[index].Text.Length > longestDataPointText.Length)
                {
                    longestDataPointText = _DataPoints[index].Text;
                }
            }


            for (int index = 0; index <= _DataPoints.Count - 1; index++)
            {
                _DataPoints[index].Percent = 100 / _finalFactor * _DataPoints[index].YAxisValue;
            }

            if (_showLabelLines)
            {
                var format = new XStringFormat();
                format.Alignment = XStringAlignment.Far;
                format.LineAlignment = XLineAlignment.Center;
                r = (height - 1.8 - (_centimeterDrawer.MeasureTextHeight() * 2)) / 2;

                Double autoWidth = (width - 1.8 - (1.7 * _centimeterDrawer.MeasureTextWidth(longestDataPointText))) / 2;
                if (autoWidth < r)
                {
                    // If the width-based radius is zero or negative, it falls back to 0.5; e.g.
                    // width 3 and a longest label 1.5 wide with label lines give (3 − 1.8 −
                    // 2.55)/2 = −0.675, so the radius becomes 0.5.
                    if (autoWidth <= 0)
                    {
                        autoWidth = 0.5;
                    }

                    r = autoWidth;
                }
            }
            else
            {
                r = (height - 0.7 - (_centimeterDrawer.MeasureTextHeight() * 2)) / 2;

                Double autoWidth = (width - 0.7 - (1.7 * _centimeterDrawer.MeasureTextWidth(longestDataPointText))) / 2;
                if (autoWidth < r)
                {
                    if (autoWidth <= 0)
                    {
                        autoWidth = 0.5;
                    }

                    r = autoWidth;
                }
            }


            for (int index = 0; index < _DataPoints.Count; index++)
            {
                if (_DataPoints[index].YAxisValue > 0.05)
                {
                    startAngle = sweepAngle;
                    sweepAngle += 360 * _DataPoints[index].Percent / 100;

                    // Calculate the angle
                    gAngle = (startAngle + ((sweepAngle - startAngle) / 2)) / 180 * Math.PI;
                    gX = Math.Cos(gAngle);
                    gY = Math.Sin(gAngle);

                    if (_showPieBorder)
                    {
                        _centimeterDrawer.PenColor = _lineColor;
                    }
                    else
                    {
                        _centimeterDrawer.PenColor = _DataPoints[index].Color;
                    }

                    _centimeterDrawer.PenThickness = 0.01;
                    _centimeterDrawer.FillColor = _DataPoints[index].Color;
                    _centimeterDrawer.FillColor2 = _DataPoints[index].Color;
                    // The bounding square moves VerlaufWidthGesamt along the slice's middle
                    // direction; with the default 0.2, a slice centred at 0 degrees shifts 0.2
                    // along the x axis.
                    _centimeterDrawer.DrawPie(cx - r + VerlaufWidthGesamt * gX, cy - r + VerlaufWidthGesamt * gY, ((r) * 2), ((r) * 2), startAngle, sweepAngle - startAngle, false);

                    Double labelDistance;
                    // With label lines, labels sit 0.9 beyond the radius, past the line ending at
                    // 0.5; without them, 0.35 beyond.
                    if (_showLabelLines)
                    {
                        labelDistance = _RundDiagrammPercentWertScale;
                        // Draw little lines
                        _centimeterDrawer.PenColor = _lineColor;
                        if (Einstellungen.Optionen.UseBlueTheme)
                        {
                            _centimeterDrawer.PenColor = XColors.White;
                        }
                        _centimeterDrawer.PenThickness = 0.0353;
                        _centimeterDrawer.DrawLine(cx + ((r + 0.1) * gX), cy + ((r + 0.1) * gY), cx + ((r + 0.5) * gX), cy + ((r + 0.5) * gY));
                    }
                    else
                    {
                        labelDistance = _FinanzcheckScale;
                    }

                    Double width2 = 0;
                    // Widest line of the label text, measured in the label font set at the start
                    // of the method.
                    foreach (String text in _DataPoints[index].Text.Split('\n'))
                    {
                        if (_centimeterDrawer.MeasureTextWidth(text) > width2)
                        {
                            width2 = _centimeterDrawer.MeasureTextWidth(text);
                        }
                    }


                    Double analign = 0;
                    // On the left half, and where gX is exactly 0, the box moves left by the text
                    // width plus 0.1, so the text ends near the pie rather than running over it.
                    if (!(gX > 0))
                    {
                        analign = width2 * -1 - 0.1;
                    }


                    // Draw labels
                    Double pieDataPointLabelX = cx + ((r + labelDistance) * gX) + analign;
                    Double pieDataPointLabelY = cy + ((r + labelDistance) * gY) - (_centimeterDrawer.MeasureTextHeight() / 2);
                    XRect rect = new XRect(pieDataPointLabelX, pieDataPointLabelY, width2 + 0.1, 5);
                    String text2 = _DataPoints[index].Text;
                    _centimeterDrawer.DrawSimpleTextblock(rect, text2, new XStringFormat(), XParagraphAlignment.Center, 1);
                    continue;
                }
            }
        }

        /// <summary>
        /// Draws each title at the area's horizontal middle using its own format and font, each one
        /// line below the previous; the line step is measured after the title's font is set.
        /// </summary>
        private void DrawTitles(Double left, Double top, Double width, Double height)
        {
            Double titlesHeight = 0;
            for (int index = 0; index <= _titles.Count - 1; index++)
            {
                TextBlock title = _titles[index];

                _centimeterDrawer.TextFont = title.Font;
                _centimeterDrawer.TextColor = title.Color;
                if(Einstellungen.Optionen.UseBlueTheme)
                {
                    _centimeterDrawer.TextColor = XColors.White;
                }

                _centimeterDrawer.DrawText(title.Text, left + width / 2, top + titlesHeight, title.Format);

                titlesHeight += _centimeterDrawer.MeasureTextHeight();
            }
        }

        /// <summary>
        /// Anchors the footer at the right edge of the area, so with the default Far alignment it
        /// ends there; the blue theme overrides the footer's own colour with white.
        /// </summary>
        private void DrawFooter(Double left, Double top, Double width, Double height)
        {
            _centimeterDrawer.TextFont = _footer.Font;
            if (Einstellungen.Optionen.UseBlueTheme)
            {
                _centimeterDrawer.TextColor = XColors.White;
            }
            else
            {
                _centimeterDrawer.TextColor = _footer.Color;
            }
            _centimeterDrawer.DrawText(_footer.Text, left + width, top , _footer.Format);
        }


    }
}
