using System;

namespace Finanzplaner
{
    /// <summary>
    /// Solidaritätszuschlag (SolZG 1995): 5.5 % of the income tax, nothing up to the
    /// Freigrenze and, above it, at most a share of the excess (§ 3 Abs. 3, § 4 SolZG). Until 2020
    /// the Freigrenze is 972 € (1,944 € with splitting) and the share 20 %; from 2021 the
    /// Freigrenze is 16,956 € (2023: 17,543 €, 2024: 18,130 €, doubled with splitting) and the
    /// share 11.9 %.
    /// </summary>
    public static class Solidaritaetszuschlag
    {
        /// <summary>Freigrenze of one person in euros of income tax.</summary>
        public static double SoliZuschlagFreibetrag(int jahr)
        {
            if (jahr <= 2020) return 972;
            if (jahr <= 2022) return 16956;
            if (jahr == 2023) return 17543;
            return 18130;
        }

        /// <summary>
        /// Solidarity surcharge on the income tax <paramref name="bemessungsgrundlage"/> (the whole
        /// tax, not the splitting half); the Freigrenze is multiplied by
        /// <paramref name="splittingfaktor"/> (2 for the splitting tariff). Cut to whole cents.
        /// </summary>
        public static double SoliZuschlag(int jahr, double bemessungsgrundlage, double splittingfaktor)
        {
            double freigrenze = SoliZuschlagFreibetrag(jahr) * Math.Max(splittingfaktor, 1);
            if (bemessungsgrundlage <= freigrenze)
            {
                return 0;
            }
            double anteil = jahr <= 2020 ? 0.2 : 0.119;
            double soli = Math.Min(bemessungsgrundlage * Rechengroessen.Solidaritaetszuschlag(jahr) * 0.01, (bemessungsgrundlage - freigrenze) * anteil);
            return Math.Floor(Math.Round(soli * 100, 6)) / 100;
        }
    }
}
