using System.Collections.Generic;
using Finanzplaner.Allgemein.Charts;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Results of the savings-goal calculator: the payouts raised by inflation up to the payout
    /// start, the capital needed then (before and after taxes of the payout phase), the one-off
    /// investment or savings rate needed today, and the yearly course of the capital.
    /// </summary>
    public sealed class SparzielfinanzierungErgebnisse
    {
        public SparzielfinanzierungErgebnisse()
        {
            Zahlungen = new List<KapitalberechnungJahr>();
            DiagrammDaten = new List<double>();
            ChartData = new BarChartDescription();
            AuszahlungsphaseSteuerListe = SteuerartConverter.EnumsItems5inklErtragsanteil;
            EinzahlungsphaseSteuerListe = SteuerartConverter.EnumsItems5;
        }

        public double AuszahlungMtlNachInflation { get; set; }
        public double EinmalauszahlungNachInflation { get; set; }
        public double RestkapitalNachInflation { get; set; }

        /// <summary>
        /// Capital at the payout start that pays the inflated payouts at the payout-phase return
        /// before taxes.
        /// </summary>
        public double ErforderlichesKapitalNachInflationsausgleich { get; set; }

        /// <summary>
        /// The same with the return after the taxes of the payout phase.
        /// </summary>
        public double ErforderlichesKapitalNachInflationsausgleichUndSteuern { get; set; }

        /// <summary>
        /// One-off investment needed today besides what is already saved.
        /// </summary>
        public double ErforderlicheEinmalanlage { get; set; }

        /// <summary>
        /// Monthly savings rate needed besides what is already saved.
        /// </summary>
        public double ErforderlicheSparrate { get; set; }

        /// <summary>
        /// First monthly savings rate when the rate rises by the dynamic increase.
        /// </summary>
        public double ErforderlicheSparrateMitDynamik { get; set; }

        public double SummeZinsen { get; set; }
        public double SummeSteuern { get; set; }

        /// <summary>
        /// Saving and payout years, saved with the savings rate (with its dynamic increase).
        /// </summary>
        public List<KapitalberechnungJahr> Zahlungen { get; set; }

        /// <summary>
        /// Capital at the end of each year.
        /// </summary>
        public List<double> DiagrammDaten { get; set; }
        public BarChartDescription ChartData { get; set; }

        public List<string> AuszahlungsphaseSteuerListe { get; set; }
        public List<string> EinzahlungsphaseSteuerListe { get; set; }
    }
}
