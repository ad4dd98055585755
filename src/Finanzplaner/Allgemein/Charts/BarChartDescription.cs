/*
 * Describes a bar chart on top of the ChartDescription base: display flags, a tooltip list, a
 * source text and an optional BUSpecial settings block. Many flags are excluded from JSON, so only
 * the chart's persistent settings are serialized. GenerateUpperBarsSequence turns the stacked
 * values of each bar into one Euro label and appends the labels as a text sequence.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein.Charts
{
    public class BarChartDescription : ChartDescription
    {
        /// <summary>
        /// Newtonsoft.Json neither writes nor reads the fields marked JsonIgnore, so after
        /// deserialization they hold their initializer or constructor values. BUSpecial,
        /// zeigeGesammtsummen, ZeigeLegende and Quelle are serialized.
        /// </summary>
        [JsonIgnore]
        public bool TextTop;

       [JsonIgnore]
        public eTextTopType TextTopType = eTextTopType.Euro;

        public BarChartDescriptionBUSpecial BUSpecial;



        [JsonIgnore]
        public bool ShowEuroMuenzen;

        [JsonIgnore]
        public bool ShowBasisRentenTTT;

        [JsonIgnore]
        public bool ZusatzUmlauf;

        List<string> _WerteOben;
       
        public bool zeigeGesammtsummen;

        public bool ZeigeLegende = true;

        [JsonIgnore]
        public string TooltipFormat = "";

        [JsonIgnore]
        public bool LinesEndByZero;
        [JsonIgnore]
        public bool RightXAchse;
        [JsonIgnore]
        public bool CanDisableSequences;
        public BarChartDescription():base(eChartType.BarChart)
        {
            Headline = new ChartHeadline("");

            ShowEuroMuenzen = false;

            this.tooltips = new List<string>();
        }






        /// <summary>
        /// The _WerteOben field backs this property. The constructor sets it to an empty list, so
        /// callers can add to it without a null check.
        /// </summary>
        [JsonIgnore]
        public List<string> tooltips { get => _WerteOben; set => _WerteOben = value; }

  

        string quelle;

        public string Quelle { get => quelle; set => quelle = value; }

        /// <summary>
        /// CalculateVerticalValuesList must run first because it fills VerticalBarValuesList. The
        /// values of each bar are summed into one label, so 100 and 250 give the text for 350. The
        /// labels are added to Sequences as one UpperBarsTextSequence.
        /// </summary>
        public void GenerateUpperBarsSequence()
        {
            this.CalculateVerticalValuesList();


            var upperBarSequence = new UpperBarsTextSequence();

            foreach (var item in this.VerticalBarValuesList)
            {
                double tmp =0;
                foreach (var item2 in item)
                {
                    tmp += item2.Value;
                }

                // Each bar adds one label in the bar's own order, so labels line up with bars by
                // position.
                upperBarSequence.Add(tmp.toEuroString(eStringFormatZero.value, false));
            }

            this.Add(upperBarSequence);
        }


    }


    /// <summary>
    /// Plain settings holder for BUSpecial. FontSize defaults to 10, and the other fields default
    /// to zero.
    /// </summary>
    public class BarChartDescriptionBUSpecial
    {
        public int StartJahr;
        public int RentenbeginnJahr;
        public double Inflation;
        public double Lebensarbeitseinkommen;
        public int FontSize = 10;
        public BarChartDescriptionBUSpecial()
        {

        }
    }
}
