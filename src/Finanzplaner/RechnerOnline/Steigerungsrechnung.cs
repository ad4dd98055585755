using System;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Projection of a monthly amount with a yearly increase (rent, costs).
    /// </summary>
    public static class Steigerungsrechnung
    {
        /// <summary>
        /// Sum of the monthly amounts paid within the period, or with letzterBetrag the amount of
        /// the last month paid. The amount of month m (from 0) is
        /// Betrag * (1 + SteigerungProzent / 100) ^ (m / 12 / Intervall).
        /// </summary>
        public static double Berechne(SteigerungsParameter parameter, bool letzterBetrag)
        {
            int monate = Math.Min(parameter.AnzahlMonate, parameter.Laufzeit);
            double summe = 0.0;
            double betrag = 0.0;
            for (int monat = 0; monat < monate; monat++)
            {
                int erhoehungen = parameter.Intervall > 0 ? monat / 12 / parameter.Intervall : 0;
                betrag = parameter.Betrag * Math.Pow(1.0 + parameter.SteigerungProzent / 100.0, erhoehungen);
                summe += betrag;
            }
            return letzterBetrag ? betrag : summe;
        }
    }
}
