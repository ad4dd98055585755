/*
 * Follows the same pattern as DowJones for the S&P 500 series: it loads its embedded CSV when
 * constructed, answers exact-date lookups of the level and of the growth to the next point, and
 * exposes fixed display texts. Here the title property is spelled DiagrammTitel, and there is no
 * Bemerkungen text.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class SP500
    {
        public List<DatenPunktCompact> Daten = new List<DatenPunktCompact>();
        public List<DatenPunktCompact> DatenWertzuwachs = new List<DatenPunktCompact>();

        public SP500()
        {
            DatenreihenHelper h = new DatenreihenHelper();
            h.ReadResource("Finanzplaner.Daten.Datenreihen.SP500.csv");
            Daten = h.Rohdaten();
            DatenWertzuwachs = h.GetWertzuwachs();
        }
        /// <summary>
        /// Exact match on the full DateTime; an unknown date returns 0.
        /// </summary>
        public double GetWert(DateTime datum)
        {
            for (int i = 0; i < Daten.Count; i++)
            {
                if (Daten[i].Date == datum)
                {
                    return Daten[i].Wert;
                }
            }
            return 0;
        }
        /// <summary>
        /// Growth from the point at datum to the next one; the last point and unknown dates give 0.
        /// </summary>
        public double GetWertZuwachs(DateTime datum)
        {
            for (int i = 0; i < DatenWertzuwachs.Count; i++)
            {
                if (DatenWertzuwachs[i].Date == datum)
                {
                    return DatenWertzuwachs[i].Wert;
                }
            }
            return 0;
        }

        public string DiagrammTitel
        {
            get
            {
                return "S&P 500 (^GSPC)";
            }
        }
        /// <summary>
        /// Month and year of the last, and therefore latest, point; an empty series throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string Datenstand
        {
            get
            {
                return "Quelle: BRANELIN (Stand " + 
                    this.Daten[Daten.Count - 1].Date.ToString("MMMM yyyy") + ")";
            }
        }
        public string Bezeichnung
        {
            get
            {
                return "S&P 500 (WKN A0AET0)";
            }
        }
    }
}
