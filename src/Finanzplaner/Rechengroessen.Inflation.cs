namespace Finanzplaner
{
    /// <summary>
    /// Consumer prices of the Rechengrößen: the yearly inflation rate (change of the consumer
    /// price index against the previous year, annual average, in percent). Source: Statistisches
    /// Bundesamt; 1962 to 1991 the former federal territory (Preisindex für die Lebenshaltung
    /// aller privaten Haushalte), from 1992 Germany (Verbraucherpreisindex, base 2010 = 100 up to
    /// 2018, base 2020 = 100 from 2019).
    /// </summary>
    public static partial class Rechengroessen
    {
        /// <summary>First year of <see cref="Inflationsraten"/>.</summary>
        private const int ErstesInflationsjahr = 1962;

        /// <summary>Inflation rates in percent, 1962 to 2023.</summary>
        private static readonly double[] Inflationsraten =
        {
            3.5, 3.2, 2.1, 3.2, 3.6, 1.7, 1.5, 2.1, 3.3, 5.4,   // 1962-1971
            5.5, 7.0, 7.0, 5.9, 4.3, 3.7, 2.7, 4.1, 5.5, 6.3,   // 1972-1981
            5.2, 3.3, 2.4, 2.0, -0.1, 0.2, 1.3, 2.8, 2.7, 3.5,  // 1982-1991
            5.1, 4.5, 2.6, 1.8, 1.4, 2.0, 1.0, 0.6, 1.4, 2.0,   // 1992-2001
            1.4, 1.1, 1.6, 1.6, 1.5, 2.3, 2.6, 0.3, 1.1, 2.1,   // 2002-2011
            2.0, 1.5, 0.9, 0.3, 0.5, 1.8, 1.9, 1.4, 0.5, 3.1,   // 2012-2021
            6.9, 5.9                                            // 2022-2023
        };

        /// <summary>
        /// Inflation rate of <paramref name="jahr"/> in percent (see <see cref="Inflationsraten"/>).
        /// Years outside 1962 to 2023 take the nearest year of the table.
        /// </summary>
        public static double Inflationsrate(int jahr)
        {
            int index = jahr - ErstesInflationsjahr;
            if (index < 0) index = 0;
            if (index >= Inflationsraten.Length) index = Inflationsraten.Length - 1;
            return Inflationsraten[index];
        }

        /// <summary>
        /// Inflation assumed for projections made in <paramref name="jahr"/> (the Finanzanalyse's
        /// pensions from capital rise by it): the mean of the rates of the ten years before it, as
        /// far as the table reaches (see <see cref="Inflationsrate"/>).
        /// </summary>
        public static double InflationPrognose(int jahr)
        {
            double summe = 0;
            for (int j = jahr - 10; j < jahr; j++)
            {
                summe += Inflationsrate(j);
            }
            return summe / 10;
        }
    }
}
