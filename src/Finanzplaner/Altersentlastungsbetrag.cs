using System;

namespace Finanzplaner
{
    /// <summary>
    /// Altersentlastungsbetrag (§ 24a EStG) of one person for a year. The percentage and the
    /// highest amount are fixed by the calendar year after the one in which the person completed
    /// the 64th year of life (the table in § 24a Satz 5 EStG, version of the
    /// Wachstumschancengesetz): 40 % and 1,900 € in 2005, falling by 1.6 points and 76 € a year to
    /// 2020, by 0.8 points and 38 € in 2021 and 2022, and from 2023 by 0.4 points and 19 € a year
    /// to 0 in 2058.
    /// </summary>
    public class Altersentlastungsbetrag
    {
        /// <summary>Computes the allowance of a person born on <paramref name="geburtsdatum"/> for <paramref name="einkommen"/> in <paramref name="jahr"/>.</summary>
        public Altersentlastungsbetrag(int jahr, double einkommen, DateTime geburtsdatum)
        {
            // The 64th year of life is completed on the day before the 64th birthday.
            DateTime vollendung = geburtsdatum.AddYears(64).AddDays(-1);
            int erstesJahr = vollendung.Year + 1;
            Altersentlastungsbetrag_Prozent = Prozent(erstesJahr);
            Altersentlastungsbetrag_maximal = Maximal(erstesJahr);
            if (jahr >= erstesJahr && einkommen > 0)
            {
                Betrag = Math.Min(Math.Ceiling(einkommen * Altersentlastungsbetrag_Prozent * 0.01), Altersentlastungsbetrag_maximal);
            }
        }

        /// <summary>Percentage of the income that is free.</summary>
        public double Altersentlastungsbetrag_Prozent { get; private set; }

        /// <summary>Highest amount in euros.</summary>
        public double Altersentlastungsbetrag_maximal { get; private set; }

        /// <summary>Allowance for the income of the year; 0 before the person qualifies.</summary>
        public double Betrag { get; private set; }

        private static double Prozent(int jahr)
        {
            if (jahr <= 2005) return 40;
            if (jahr <= 2020) return 40 - 1.6 * (jahr - 2005);
            if (jahr <= 2022) return 16 - 0.8 * (jahr - 2020);
            return Math.Max(0, Math.Round(14 - 0.4 * (jahr - 2023), 1));
        }

        private static double Maximal(int jahr)
        {
            if (jahr <= 2005) return 1900;
            if (jahr <= 2020) return 1900 - 76 * (jahr - 2005);
            if (jahr <= 2022) return 760 - 38 * (jahr - 2020);
            return Math.Max(0, 665 - 19 * (jahr - 2023));
        }
    }
}
