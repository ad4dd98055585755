/*
 * Code-behind for a UserControl that charts the Kapital of up to four contract variants over time.
 * The constructor that takes a result object stores it and makes the control its own DataContext,
 * so bindings can read Ergebnisse and sel_model; the parameterless constructor sets neither. Each
 * read of sel_model builds a new chart model with one line series per included variant, one point
 * per payment, and a legend entry per series in the same pen. Ergebnisse.AnzahlEingaben decides
 * whether variants 2 to 4 are drawn; variant 1 is always included.
 */
using Finanzplaner.Rechner;
using System;
using System.Windows.Controls;
using System.Windows.Media;
using Steuerelemente;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed partial class LVCheckDetailGesamtView : UserControl
    {
        /// <summary>
        /// Fixed pens of width 4: variant 1 uses blue, 2 red, 3 green and 4 cyan, both in the
        /// series and in the legend.
        /// </summary>
        Steuerelemente.Graphics.FiPoPen greenPen = new Steuerelemente.Graphics.FiPoPen(Colors.Green, 4);
        Steuerelemente.Graphics.FiPoPen bluePen = new Steuerelemente.Graphics.FiPoPen(Colors.Blue, 4);
        Steuerelemente.Graphics.FiPoPen redPen = new Steuerelemente.Graphics.FiPoPen(Colors.Red, 4);
        Steuerelemente.Graphics.FiPoPen cyanPen = new Steuerelemente.Graphics.FiPoPen(Colors.Cyan, 4);

        #region *** CONSTRUCTORS ***

        public LVCheckDetailGesamtView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets DataContext to the control itself, so bindings resolve against Ergebnisse and
        /// sel_model on this instance.
        /// </summary>
        public LVCheckDetailGesamtView(LVCheckVertragErgebnis erg)
        {
            InitializeComponent();
            this.Ergebnisse = erg;
            this.DataContext = this;
        }

        #endregion

        #region *** PROPERTIES ***
         

        public LVCheckVertragErgebnis Ergebnisse { get; set; }

        public Steuerelemente.LineAreaChartModel sel_model
        {
            get
            {
                LineAreaChartItem grouped1 = new LineAreaChartItem(bluePen);
                LineAreaChartItem grouped2 = new LineAreaChartItem(redPen);
                LineAreaChartItem grouped3 = new LineAreaChartItem(greenPen);
                LineAreaChartItem grouped4 = new LineAreaChartItem(cyanPen);

                var cnt_vertraege = Ergebnisse.AnzahlEingaben;

                // The loop count is the longest payment list of all four variants, including
                // variants beyond AnzahlEingaben. All four Variante objects therefore need a
                // Vertrag with a payment list even when unused. Lengths 10, 12, 0 and 8 give 12
                // iterations.
                int count = Ergebnisse.Variante1.Vertrag._zahlungen.Count;
                if (count < Ergebnisse.Variante2.Vertrag._zahlungen.Count)
                    count = Ergebnisse.Variante2.Vertrag._zahlungen.Count;
                if (count < Ergebnisse.Variante3.Vertrag._zahlungen.Count)
                    count = Ergebnisse.Variante3.Vertrag._zahlungen.Count;
                if (count < Ergebnisse.Variante4.Vertrag._zahlungen.Count)
                    count = Ergebnisse.Variante4.Vertrag._zahlungen.Count;

                // A shared index walks all lists at once. Shorter lists stop contributing once i
                // reaches their length, so lengths 10 and 12 put points 0 to 9 in the blue series
                // and 0 to 11 in the red one.
                for(int i = 0; i < count; i++)
                {
                    if (i < Ergebnisse.Variante1.Vertrag._zahlungen.Count)
                    {
                        var dt = Ergebnisse.Variante1.Vertrag._zahlungen[i].Datum.toDateTime();
                        grouped1.Add(new LineAreaChartData(Ergebnisse.Variante1.Vertrag._zahlungen[i].Kapital, dt));
                    }
                    // AnzahlEingaben acts as a threshold: greater than 1 adds variant 2, greater
                    // than 2 variant 3, greater than 3 variant 4. A value of 2 draws only the blue
                    // and red lines.
                    if(cnt_vertraege > 1)
                    {
                        if (i < Ergebnisse.Variante2.Vertrag._zahlungen.Count)
                        {
                            var dt = Ergebnisse.Variante2.Vertrag._zahlungen[i].Datum.toDateTime();
                            grouped2.Add(new LineAreaChartData(Ergebnisse.Variante2.Vertrag._zahlungen[i].Kapital, dt));
                        }
                    }
                    if (cnt_vertraege > 2)
                    {
                        if (i < Ergebnisse.Variante3.Vertrag._zahlungen.Count)
                        {
                            var dt = Ergebnisse.Variante3.Vertrag._zahlungen[i].Datum.toDateTime();
                            grouped3.Add(new LineAreaChartData(Ergebnisse.Variante3.Vertrag._zahlungen[i].Kapital, dt));
                        }
                    }
                    if (cnt_vertraege > 3)
                    {
                        if (i < Ergebnisse.Variante4.Vertrag._zahlungen.Count)
                        {
                            var dt = Ergebnisse.Variante4.Vertrag._zahlungen[i].Datum.toDateTime();
                            grouped4.Add(new LineAreaChartData(Ergebnisse.Variante4.Vertrag._zahlungen[i].Kapital, dt));
                        }
                    }
                }

                LineAreaChartModel mod = new LineAreaChartModel();
                // Legends use the same pens and the same AnzahlEingaben thresholds as the series,
                // so each legend color matches its line.
                mod.Legends.Add(new ChartLegend() { Pen = bluePen, Text = Ergebnisse.Variante1.Beschreibung });
                if (cnt_vertraege > 1)
                {
                    mod.Legends.Add(new ChartLegend() { Pen = redPen, Text = Ergebnisse.Variante2.Beschreibung });
                }
                if (cnt_vertraege > 2)
                {
                    mod.Legends.Add(new ChartLegend() { Pen = greenPen, Text = Ergebnisse.Variante3.Beschreibung });
                } 
                if (cnt_vertraege > 3)
                {
                    mod.Legends.Add(new ChartLegend() { Pen = cyanPen, Text = Ergebnisse.Variante4.Beschreibung });
                }
                mod.Add(grouped1);
                if (cnt_vertraege > 1)
                {
                    mod.Add(grouped2);
                }
                if (cnt_vertraege > 2)
                {
                    mod.Add(grouped3);
                }
                if (cnt_vertraege > 3)
                {
                    mod.Add(grouped4);
                }
                mod.HideDayInDate = true;
                mod.RightXAchse = true;
                 
                return mod;
            }
        }

        #endregion
    }
}
