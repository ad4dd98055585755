using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Rechner;

namespace Finanzplaner
{
    /// <summary>
    /// Result of the capital-account calculator: sums, the effective rate or the payout, the
    /// texts describing the interest method, the payment rows and the chart of the balance.
    /// </summary>
    public sealed class KapitalKontoRechnerErgebnis
    {
        public KapitalKontoRechnerErgebnis()
        {
            Zahlungen = new List<KapitalKontoZahlung>();
        }

        /// <summary>Sum of the deposits.</summary>
        public double SummeEinzahlungen { get; set; }

        /// <summary>Sum of the withdrawals (positive).</summary>
        public double SummeAuszahlungen { get; set; }

        /// <summary>Effective rate p. a. in percent.</summary>
        public double Effektivzins { get; set; }

        /// <summary>Balance at the end at the given return (payout mode).</summary>
        public double Auszahlung { get; set; }

        /// <summary>Table of the account method (interest credited yearly).</summary>
        public eVisibility ZeigeTabellePAngV { get; set; }

        /// <summary>Table of the EU method (present values).</summary>
        public eVisibility ZeigeTabelleEU3043_365 { get; set; }

        /// <summary>Name of the interest method.</summary>
        public string MethodeUeberschrift { get; set; }

        /// <summary>Description of the method.</summary>
        public string MethodeText1 { get; set; }

        /// <summary>First point of the description.</summary>
        public string MethodePunkt1 { get; set; }

        /// <summary>Second point of the description.</summary>
        public string MethodePunkt2 { get; set; }

        /// <summary>Third point of the description.</summary>
        public string MethodePunkt3 { get; set; }

        /// <summary>Closing text of the description.</summary>
        public string MethodeText2 { get; set; }

        /// <summary>Tool tip of the method.</summary>
        public string MethodeToolTipText { get; set; }

        /// <summary>Whether Warnung is shown.</summary>
        public eVisibility ZeigeWarnung { get; set; }

        /// <summary>Why no result could be computed.</summary>
        public string Warnung { get; set; }

        /// <summary>Sentence with the result.</summary>
        public string HinweisEffektivzins { get; set; }

        /// <summary>Shown when the inputs do not allow a result.</summary>
        public eVisibility PlausibilitätVisible { get; set; }

        /// <summary>Return input, shown in the payout mode.</summary>
        public eVisibility RenditeVisible { get; set; }

        /// <summary>Effective rate, shown in the effective-rate mode.</summary>
        public eVisibility EffektivzinsVisible { get; set; }

        /// <summary>Payment rows of the last calculation, sorted by date.</summary>
        public List<KapitalKontoZahlung> Zahlungen { get; set; }

        /// <summary>Balance over time.</summary>
        public BarChartDescription DiagrammDaten { get; set; }
    }
}
