using System;

namespace Finanzplaner
{
    /// <summary>
    /// Versorgungsfreibetrag and Zuschlag zum Versorgungsfreibetrag (§ 19 Abs. 2 EStG) by the year
    /// in which the Versorgungsbezüge began (the table in § 19 Abs. 2 Satz 3 EStG, version of the
    /// Wachstumschancengesetz): 40 %, at most 3,000 €, plus 900 € in 2005, falling by 1.6 points,
    /// 120 € and 36 € a year to 2020, by 0.8 points, 60 € and 18 € in 2021 and 2022, and from 2023
    /// by 0.4 points, 30 € and 9 € a year to 0 in 2058.
    /// </summary>
    public class Versorgungsfreibetrag
    {
        /// <summary>Computes the allowance for annual <paramref name="versorgungsbezuege"/> that began in <paramref name="versorgungsbeginn"/>.</summary>
        public Versorgungsfreibetrag(int versorgungsbeginn, double versorgungsbezuege)
        {
            int jahr = Math.Max(versorgungsbeginn, 2005);
            if (jahr <= 2020)
            {
                Freibetrag_Prozent = 40 - 1.6 * (jahr - 2005);
                Freibetrag_Maximal = 3000 - 120 * (jahr - 2005);
                Zuschlag_zum_Freibetrag = 900 - 36 * (jahr - 2005);
            }
            else if (jahr <= 2022)
            {
                Freibetrag_Prozent = 16 - 0.8 * (jahr - 2020);
                Freibetrag_Maximal = 1200 - 60 * (jahr - 2020);
                Zuschlag_zum_Freibetrag = 360 - 18 * (jahr - 2020);
            }
            else
            {
                Freibetrag_Prozent = Math.Max(0, Math.Round(14 - 0.4 * (jahr - 2023), 1));
                Freibetrag_Maximal = Math.Max(0, 1050 - 30 * (jahr - 2023));
                Zuschlag_zum_Freibetrag = Math.Max(0, 315 - 9 * (jahr - 2023));
            }

            if (versorgungsbezuege > 0)
            {
                // The Zuschlag may not exceed the Versorgungsbezüge less the Versorgungsfreibetrag.
                double freibetrag = Math.Min(Math.Ceiling(versorgungsbezuege * Freibetrag_Prozent * 0.01), Freibetrag_Maximal);
                Freibetrag = freibetrag + Math.Min(Zuschlag_zum_Freibetrag, versorgungsbezuege - freibetrag);
            }
        }

        /// <summary>Percentage of the Versorgungsbezüge that is free.</summary>
        public double Freibetrag_Prozent { get; private set; }

        /// <summary>Highest Versorgungsfreibetrag in euros.</summary>
        public double Freibetrag_Maximal { get; private set; }

        /// <summary>Zuschlag zum Versorgungsfreibetrag in euros.</summary>
        public double Zuschlag_zum_Freibetrag { get; private set; }

        /// <summary>Versorgungsfreibetrag plus Zuschlag for the given Versorgungsbezüge.</summary>
        public double Freibetrag { get; private set; }
    }
}
