using System;
using System.Collections.Generic;
using Finanzplaner.Daten3P.VI;

namespace Finanzplaner.RechnerOnline
{
    /// <summary>
    /// Hochrechnung des Kindergelds
    /// </summary>
    public sealed class KindergeldHochrechnung
    {
        /// <param name="prognosedatum"> Das Prognosedatum.<see cref="DateTime"/>.</param>
        /// <param name="geburtsdatenKinder"> Liste der Geburtsdaten der Kinder im Haushalt <see cref="DateTime"/>.</param>
        /// <returns>Berechnet die Kindergelder der Kinder mit Geburtsdatum aus dem Parameter geburtsdatenKinder. berücksichtigt wird das Prognosedatum im Parameter prognosedatum</returns>
        public static double BerechneKindergeld(DateTime prognosedatum, List<DateTime> geburtsdatenKinder)
        {
            // A null or empty list means no child benefit.
            if (geburtsdatenKinder == null || geburtsdatenKinder.Count == 0)
            {
                return 0;
            }

            var anzahlKinder = 0.0d;
	        // Summe aller Kindergeldes der Kinder im Haushalt
			for (int i = 0; i < geburtsdatenKinder.Count; i++)
			{
				// A child counts only before its 25th birthday. On that day it is no longer
				// counted.
				if (prognosedatum < geburtsdatenKinder[i].AddYears(25))
				{
					anzahlKinder++;
				}
			}
            // Returns the amount for the month of prognosedatum only, not a total over time.
            return Rechengroessen.Kindergeld(prognosedatum.Year, prognosedatum.Month, anzahlKinder);
        }

        /// <summary>
        /// Adds up the monthly child benefit from prognosedatum until the youngest child's 25th
        /// birthday. The number of children counted drops as each one turns 25.
        /// </summary>
        public static double BerechneSummeKindergeld(DateTime prognosedatum, List<DateTime> geburtsdatenKinder)
        {
            if (geburtsdatenKinder == null || geburtsdatenKinder.Count == 0)
            {
                return 0;
            }

            //In welchem Monat (Zeitpunkt) kein Kindergeld mehr gezahlt wird
            DateTime endKindergeld = geburtsdatenKinder[0].AddYears(25);
            // Finds the latest 25th birthday, which ends the whole projection.
            if (geburtsdatenKinder.Count > 1)
            {
                for (int i = 1; i < geburtsdatenKinder.Count; i++)
                {
                    if (geburtsdatenKinder[i].AddYears(25) > endKindergeld)
                    {
                        endKindergeld = geburtsdatenKinder[i].AddYears(25);
                    }
                }
            }

            // iterieren von heute (prognosedatum) bis zum Kindergeldende
            DateTime lebensdatum = prognosedatum;
            double summeKindergeld = 0;
	        // Steps one month at a time from prognosedatum, keeping its day. If every child is
	        // already 25, the loop does not run and 0 is returned. Example: start on day 15, end
	        // on day 10 three months later, so three months are counted. AddMonths clamps to the
	        // last day of a month, so a start on day 31 stays on day 28 or 29 after February.
	        while (lebensdatum < endKindergeld)
	        {
	            // Recounted every month, so each child drops out after its own 25th birthday
	            // rather than at the overall end.
	            var anzahlkinder = 0.0d ;
                //Für jede Monat den Wert und in der Summe addieren
	            for (int i = 0; i < geburtsdatenKinder.Count; i++)
	            {
	                if (lebensdatum < geburtsdatenKinder[i].AddYears(25))
	                {
	                    anzahlkinder++;
	                }
	            }
	            summeKindergeld += Rechengroessen.Kindergeld(lebensdatum.Year,lebensdatum.Month, anzahlkinder);
                lebensdatum = lebensdatum.AddMonths(1);
            }
            return summeKindergeld;

        }
    }

}
