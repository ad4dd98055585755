/*
 * Loads the Dow Jones series from its embedded CSV when constructed and offers lookups of the
 * level and of the growth at an exact date, plus fixed German display texts. Each new instance
 * reads and parses the resource again.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class DowJones
    {
        public List<DatenPunktCompact> Daten = new List<DatenPunktCompact>();
        public List<DatenPunktCompact> DatenWertzuwachs = new List<DatenPunktCompact>();

        public DowJones()
        {
            DatenreihenHelper h = new DatenreihenHelper();
            h.ReadResource("Finanzplaner.Daten.Datenreihen.DowJones.csv");
            Daten = h.Rohdaten();
            // DatenWertzuwachs is null when the loaded series has fewer than two points.
            DatenWertzuwachs = h.GetWertzuwachs();
        }
        /// <summary>
        /// Linear search for an exact DateTime match, time of day included. An unknown date yields
        /// 0, which cannot be told apart from a stored 0.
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
        /// Returns the relative change from the point at datum to the next point, for example 0.1
        /// for a rise from 100 to 110. The last date and unknown dates give 0.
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
        public string Diagrammtitel
        {
            get
            {
                return "Entwicklung Dow Jones";
            }
        }
        public string Bemerkungen
        {
            get
            {
                return "(ohne Berücksichtigung von Dividendenzahlungen und Bezugsrechtserlösen)";
            }
        }
        /// <summary>
        /// Formats the month and year of the last point, which is the latest because the helper
        /// sorts ascending, using the current culture's month names. An empty series throws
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
                return "Dow Jones";
            }
        }
    }
}
