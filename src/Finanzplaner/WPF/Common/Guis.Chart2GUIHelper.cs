/*
 * Turns chart descriptions into WPF chart models: a column/area chart with optional line overlays
 * and a legend, a pie chart, a line chart, and a 3D column chart. Each public builder reads the
 * description's sequences and entries and wraps values in FiPo fonts and pens, using private
 * helpers that convert fpColor to WPF colors and build gradient or solid pens. Nothing is shared
 * between calls. Where a builder indexes several lists by the same position, those lists must line
 * up in length.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Finanzplaner.Allgemein.Charts;

using Steuerelemente;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic; // für List<>
using System.Windows;
using System.Windows.Media;


namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Font sizes and legend order handed to the column and line chart builders; the defaults apply
    /// when a caller changes nothing.
    /// </summary>
    internal sealed class Chart2GUIHelperOptions
    {
        public double BarFontSize = 18.0;
        public double XAchseFontSize = 14.0;
        public double HeaderFontSize = 14.0;
        public bool FlipLegendItems = false;
    }
    internal sealed class Chart2GUIHelper
    {
        #region Constructors

        public Chart2GUIHelper()
        {

        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds one ColumnAreaChartItem per x-axis position, holding that position's bar and line
        /// entries, then the legend, title and flags. A null description yields an empty model with
        /// 10pt Arial fonts instead of throwing.
        /// </summary>
        public static ColumnAreaChartModel GetColumnAreaChartModel(BarChartDescription barChartDescription, Chart2GUIHelperOptions options)
        {
            if (barChartDescription == null)
            {
                return new ColumnAreaChartModel(new List<ColumnAreaChartItem>(), new List<ColumnAreaChartLegend>(), new FiPoFont("Arial", 10), new FiPoFont("Arial", 10), new FiPoFont("Arial", 10));
            }
            List<ColumnAreaChartItem> items = new List<ColumnAreaChartItem>();
            int i = 0;
            // A 1pt transparent font shared by every line entry, so line points draw no visible
            // label.
            FiPoFont fontForLine = new FiPoFont("Arial", 1.0, System.Windows.Media.Colors.Transparent);
            foreach (List<EntryBase> barList in barChartDescription.VerticalValuesList)
            {
                ColumnAreaChartItem item = new ColumnAreaChartItem(barChartDescription.XAxisSequence.EntriesList[i].Value, new FiPoFont("Arial", options.XAchseFontSize));
                // Entries that are neither BarEntry nor LineEntry are silently skipped.
                foreach (EntryBase entry in barChartDescription.VerticalValuesList[i])
                {
                    if (entry is BarEntry)
                    {
                        BarEntry barEntry = entry as BarEntry;
                        FiPoPen pen = GetFiPoPenFromBarEntry(barEntry);
                        // A bar with no in-bar text gets a transparent font so no label is drawn;
                        // otherwise its text uses the bold bar font in the entry's foreground
                        // color.
                        if (barEntry.TextinBalken == "")
                        {
                            ColumnAreaChartData data = new ColumnAreaChartData(pen, new FiPoFont("Verdana", 1.0, System.Windows.Media.Colors.Transparent), barEntry.Value, barEntry.ToolTipText);
                            item.Add(data);
                        }
                        else
                        {
                            ColumnAreaChartData data = new ColumnAreaChartData(pen, new FiPoFont("Arial", options.BarFontSize, barEntry.ForegroundColor, System.Windows.FontWeights.Bold), barEntry.Value, barEntry.ToolTipText);
                            item.Add(data);
                        }
                    }
                    else if (entry is LineEntry)
                    {
                        LineEntry lineEntry = entry as LineEntry;
                        FiPoPen pen = GetFiPoPenFromLineEntry(lineEntry);
                        ColumnAreaChartData data = new ColumnAreaChartData(pen, new FiPoFont("Arial", options.BarFontSize, lineEntry.ForegroundColor, System.Windows.FontWeights.Bold), lineEntry.Value, lineEntry.ToolTipText);
                        data = new ColumnAreaChartData(pen, fontForLine, lineEntry.Value);
                        // DrawLine marks this data point as part of a line overlay rather than a
                        // bar segment.
                        data.DrawLine = true;
                        item.Add(data);
                    } 
                }
                items.Add(item);
                i++;
            }

            List<ColumnAreaChartLegend> legendItems = new List<ColumnAreaChartLegend>();
            // Legend entries are built only when ZeigeLegende is set; otherwise an empty list goes
            // to the model.
            if (barChartDescription.ZeigeLegende)
            {
                if (options.FlipLegendItems == true)
                {
                    // With FlipLegendItems the sequences are walked from last to first, e.g. for
                    // sequences A, B, C the legend reads C, B, A.
                    for (int j = barChartDescription.Sequences.Count - 1; j > -1; j--)
                    {
                        ISequenceBase sequenceBase = barChartDescription.Sequences[j];
                        // Sequences with an empty legend label get no legend entry.
                        if (sequenceBase.BeschriftungLegende.Length > 0)
                        {
                            FiPoPen pen = null;
                            if (sequenceBase is BarSequence)
                            {
                                pen = GetFiPoPenFromBarSequence(sequenceBase as BarSequence);
                            }
                            else if (sequenceBase is LineSequence)
                            {
                                pen = GetFiPoPenFromLineSequence(sequenceBase as LineSequence);
                            }
                            // Only bar and line sequences have a pen mapping; any other sequence
                            // type with a label throws here.
                            if (pen == null)
                            {
                                throw new Exception("Nicht implementiert für " + sequenceBase.ToString());
                            }

                            legendItems.Add(new ColumnAreaChartLegend(sequenceBase.BeschriftungLegende, pen));
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < barChartDescription.Sequences.Count; j++)
                    {
                        ISequenceBase sequenceBase = barChartDescription.Sequences[j];
                        if (sequenceBase.BeschriftungLegende.Length > 0)
                        {
                            FiPoPen pen = null;
                            if (sequenceBase is BarSequence)
                            {
                                pen = GetFiPoPenFromBarSequence(sequenceBase as BarSequence);
                            }
                            else if (sequenceBase is LineSequence)
                            {
                                pen = GetFiPoPenFromLineSequence(sequenceBase as LineSequence);
                            }
                            if (pen == null)
                            {
                                throw new Exception("Nicht implementiert für " + sequenceBase.ToString());
                            }

                            legendItems.Add(new ColumnAreaChartLegend(sequenceBase.BeschriftungLegende, pen));
                        }
                    }
                }
            }
            // The number formats give, for a value of 1234.5, "1,235" and "1,234.50 €" with
            // culture-specific separators. zeigeGesammtsummen is passed straight through to the
            // model.
            ColumnAreaChartModel returnValue = new ColumnAreaChartModel(items, legendItems, new FiPoFont("Arial", options.HeaderFontSize, FinanzplanerWPF.Common.Hilfsklassen.fpColors.Black, FontWeights.Bold), new FiPoFont("Arial", options.XAchseFontSize), Constants.fArial12NormalBlack, "{0:#,0}", "{0:#,0.00} €", barChartDescription.zeigeGesammtsummen);

            // The title is set only when both the headline and its title exist, so the model keeps
            // its own default otherwise.
            if (barChartDescription.Headline != null && barChartDescription.Headline.Title != null)
            {
                returnValue.ChartTitel = barChartDescription.Headline.Title;
            }
            returnValue.ShowEuro = barChartDescription.ShowEuroMuenzen;
            returnValue.Basisrente = barChartDescription.ShowBasisRentenTTT;
            return returnValue;
        }

        /// <summary>
        /// Maps each pie element to a Pie with a solid pen in the element's color; a null input
        /// returns an empty model.
        /// </summary>
        public static PieModel GetPieModel(Finanzplaner.Charts.PieChartDaten piechart)
        {
            if (piechart == null)
            {
                return new PieModel();
            }
            PieModel returnValue = new PieModel();

            foreach (Finanzplaner.Charts.PieChartDatenElement item in piechart.Elemente)
            {
                FiPoPen pen = new FiPoPen(item.Farbe);
                // The five-argument constructor is used only when a tooltip exists, with an empty
                // string in the fourth slot.
                if (!string.IsNullOrEmpty(item.ToolTip))
                {
                    returnValue.Add(new Pie(pen, item.Wert, item.Beschriftung, "", item.ToolTip));
                }
                else
                {
                    returnValue.Add(new Pie(pen, item.Wert, item.Beschriftung));
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// Builds one line per bar sequence, with one point per row of VerticalBarValuesList. A
        /// null description returns an empty model.
        /// </summary>
        public static LineAreaChartModel GetLineChartModel(BarChartDescription barChartDescription, Chart2GUIHelperOptions options)
        {
            if (barChartDescription == null)
            {
                return new LineAreaChartModel();
            }

            LineAreaChartModel chartModel = new LineAreaChartModel();

            List<LineAreaChartItem> items = new List<LineAreaChartItem>();

            // A date-based x axis is used only when the text x axis is empty and the date axis has
            // entries; in every other case the text axis supplies the point labels.
            bool zeitachselinear = false;
            if (barChartDescription.XAxisSequence.EntriesList.Count == 0)
            {
                if (barChartDescription.XAxisDateSequence.EntriesList.Count > 0)
                {
                    zeitachselinear = true;
                }
            }
            for (int i = 0; i < barChartDescription.BarSequences.Count; i++)
            {
                // The line pen uses the sequence's gradient end color at width 3, with an empty
                // label.
                LineAreaChartItem item = new LineAreaChartItem(new FiPoPen(barChartDescription.BarSequences[i].DefaultBackgroundColorVerlauf, 3), "");
                item.ZusatzCostA = barChartDescription.BarSequences[i].ZusatzCostA;
                for (int j = 0; j < barChartDescription.VerticalBarValuesList.Count; j++)
                {
                    // Indexed [row][sequence], so every row must hold an entry for every bar
                    // sequence, and the chosen x-axis sequence must have at least as many entries
                    // as there are rows.
                    BarEntry barEntry = barChartDescription.VerticalBarValuesList[j][i];
                    LineAreaChartData itemdata = new LineAreaChartData();
                    if (zeitachselinear)
                    {
                        itemdata = new LineAreaChartData(barEntry.Value, barChartDescription.XAxisDateSequence.EntriesList[j].Value);
                    }    
                    else
                    {
                        itemdata = new LineAreaChartData(barEntry.Value, barChartDescription.XAxisSequence.EntriesList[j].Value);
                    }    
                    // Without tooltip text the point falls back to its raw value, e.g. 1500 shows
                    // "1500".
                    if (string.IsNullOrEmpty(barEntry.ToolTipText) == false)
                    {
                        itemdata.ToolTip = barEntry.ToolTipText;
                    }    
                    else
                    {
                        itemdata.ToolTip = barEntry.Value.ToString();
                    }
                    item.Add(itemdata);
                }
                items.Add(item);
                chartModel.Add(item);
            }
            // Legends are added only for sequences with a non-empty label; the pen is the same
            // gradient pen the column chart legend uses.
            foreach (BarSequence sequence in barChartDescription.BarSequences)
            {
                if (string.IsNullOrEmpty(sequence.BeschriftungLegende) == false)
                {
                    ChartLegend itemLegend = new ChartLegend() { Pen = GetFiPoPenFromBarSequence(sequence), Text = sequence.BeschriftungLegende };
                    chartModel.Legends.Add(itemLegend);
                }
            }
            if (barChartDescription.Headline != null && barChartDescription.Headline.Title != null)
            {
                chartModel.ChartTitel = barChartDescription.Headline.Title;
            }
            // The tooltip list takes effect only when it is non-null and non-empty;
            // VerwendeToolTipListe tells the model to use it.
            if (barChartDescription.tooltips != null)
            {
                if (barChartDescription.tooltips.Count > 0)
                {
                    chartModel.ToolTipListe = barChartDescription.tooltips;
                    chartModel.VerwendeToolTipListe = true;
                }
            }

            chartModel.LinesEndByZero = barChartDescription.LinesEndByZero;
            chartModel.RightXAchse = barChartDescription.RightXAchse;
            chartModel.ZusatzUmlauf = barChartDescription.ZusatzUmlauf;
            chartModel.TooltipFormat = barChartDescription.TooltipFormat;
            return chartModel;
        }

        /// <summary>
        /// Builds one 3D item per bar sequence from that sequence's own EntriesList, not from
        /// VerticalBarValuesList, plus the x-axis labels, a legend and the title.
        /// </summary>
        public static ColumnAreaChart3DModel GetColumnAreaChart3DModel(BarChartDescription barChartDescription)
        {
            ColumnAreaChart3DModel model = new ColumnAreaChart3DModel();

            for (int i = 0; i < barChartDescription.BarSequences.Count; i++)
            {
                // The item color is the sequence's start background color only, with no gradient.
                ColumnAreaChart3DItem item = new ColumnAreaChart3DItem(new List<ColumnAreaChart3dDData>(), FpColor2WindowsMediaColorFiPoPen(barChartDescription.BarSequences[i].DefaultBackgroundColor));
                for (int j = 0; j < barChartDescription.BarSequences[i].EntriesList.Count; j++)
                {
                    BarEntry barEntry = barChartDescription.BarSequences[i].EntriesList[j];
                    item.Data.Add(new ColumnAreaChart3dDData(barEntry.Value, barEntry.ToolTipText));
                }
                model.Items.Add(item);
            }
            List<string> textItems = new List<string>();
            for (int i = 0; i < barChartDescription.XAxisSequence.EntriesList.Count; i++)
            {
                textItems.Add(barChartDescription.XAxisSequence.EntriesList[i].Value);
            }
            model.TextItems = textItems;


            // Unlike the line chart, every sequence gets a legend entry, including those with an
            // empty label.
            foreach (BarSequence sequence in barChartDescription.BarSequences)
            {
                ChartLegend itemLegend = new ChartLegend() { Pen = GetFiPoPenFromBarSequence(sequence), Text = sequence.BeschriftungLegende };
                model.Legends.Add(itemLegend);
            }
            if (barChartDescription.Headline != null && barChartDescription.Headline.Title != null)
            {
                model.ChartTitel = barChartDescription.Headline.Title;
            }
            return model;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Copies the alpha, red, green and blue channels one to one into a WPF Color.
        /// </summary>
        private static System.Windows.Media.Color FpColor2WindowsMediaColorFiPoPen(fpColor color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Fills bars with a gradient from BackgroundColor to BackgroundColorVerlauf. The tooltip
        /// brush takes the entry's foreground color, and the outline brush is the gradient end
        /// color passed through ColorDarkenLighten with -30.
        /// </summary>
        private static FiPoPen GetFiPoPenFromBarEntry(BarEntry barEntry)
        {
            System.Windows.Media.Color startColor = FpColor2WindowsMediaColorFiPoPen(barEntry.BackgroundColor);
            System.Windows.Media.Color stopColor = FpColor2WindowsMediaColorFiPoPen(barEntry.BackgroundColorVerlauf);
            FiPoPen pen = new FiPoPen(FiPoGraphics.getLinearGradientBrush(startColor, stopColor, false) as Brush, System.Windows.Media.Colors.Black, 0.5);
            pen.OnTooltipBrush = new SolidColorBrush(FpColor2WindowsMediaColorFiPoPen(barEntry.ForegroundColor));
            pen.PenBrush = new SolidColorBrush(FpColor2WindowsMediaColorFiPoPen( FinanzplanerWPF.Common.Hilfsklassen.fpColors.ColorDarkenLighten(barEntry.BackgroundColorVerlauf, -30)));
            return pen;
        }

        private static FiPoPen GetFiPoPenFromLineEntry(LineEntry lineEntry)
        {
            return new FiPoPen(lineEntry.ForegroundColor, 2.5);
        }

        /// <summary>
        /// The legend counterpart of the bar entry pen: the same gradient from the sequence
        /// defaults, but the tooltip brush is fixed black and the outline brush is left as the
        /// constructor sets it.
        /// </summary>
        private static FiPoPen GetFiPoPenFromBarSequence(BarSequence barSequence)
        {
            System.Windows.Media.Color startColor = FpColor2WindowsMediaColorFiPoPen(barSequence.DefaultBackgroundColor);
            System.Windows.Media.Color stopColor = FpColor2WindowsMediaColorFiPoPen(barSequence.DefaultBackgroundColorVerlauf);
            FiPoPen pen = new FiPoPen(FiPoGraphics.getLinearGradientBrush(startColor, stopColor, false) as Brush, System.Windows.Media.Colors.Black, 0.5);
            pen.OnTooltipBrush = new SolidColorBrush(System.Windows.Media.Colors.Black);
            return pen;
        }

        /// <summary>
        /// Line legends use a solid pen in the sequence's foreground color at width 2.5, matching
        /// the line entry pen width.
        /// </summary>
        private static FiPoPen GetFiPoPenFromLineSequence(LineSequence lineSequence)
        {
            return new FiPoPen(lineSequence.DefaultForegroundColor, 2.5);
        }

        #endregion


    } // Ende internal sealed class Chart2GUIHelper

} // Ende namespace Finanzplaner.WPF.Common
