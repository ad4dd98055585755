/*
 * Loads an index time series from an embedded CSV resource when constructed and answers value
 * lookups for exact dates. It also supplies fixed caption strings for a chart. The constructor
 * fills both lists from one DatenreihenHelper. The resource is read first, and then the raw values
 * and the growth values are taken from that same helper.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class EuroStoxx50
    {

        public List<DatenPunktCompact> Daten = new List<DatenPunktCompact>();
        public List<DatenPunktCompact> DatenWertzuwachs = new List<DatenPunktCompact>();

        public EuroStoxx50() : base()
        {
            DatenreihenHelper T_Helper = new DatenreihenHelper();

            // The resource must be read before Rohdaten and GetWertzuwachs are called on the
            // helper, because those two calls supply the lists that every lookup below searches.
            T_Helper.ReadResource("Finanzplaner.Daten.Datenreihen.EuroStoxx50.csv");
            Daten = T_Helper.Rohdaten();
            DatenWertzuwachs = T_Helper.GetWertzuwachs();
        }

        /// <summary>
        /// Scans Daten in order and returns the value of the first entry whose date equals the
        /// argument exactly, time of day included. With no match it returns 0, so a missing date
        /// cannot be told apart from a stored value of zero.
        /// </summary>
        public double GetWert(DateTime datum)
        {
            var loopTo = Daten.Count - 1;
            for (var i = 0; i <= loopTo; i++)
            {
                if (Daten[i].Date == datum)
                    return Daten[i].Wert;
            }

            return 0d;
        }

        /// <summary>
        /// Uses the same linear exact-date search as GetWert, but over the growth series, and falls
        /// back to 0 when no date matches.
        /// </summary>
        public double GetWertZuwachs(DateTime datum)
        {
            var loopTo = DatenWertzuwachs.Count - 1;
            for (var i = 0; i <= loopTo; i++)
            {
                if (DatenWertzuwachs[i].Date == datum)
                    return DatenWertzuwachs[i].Wert;
            }

            return 0d;
        }

        public string Diagrammtitel
        {
            get
            {
                return "Entwicklung EURO STOXX 50 (Kursindex)";
            }
        }

        public string Bemerkungen
        {
            get
            {
                return "(ohne Berücksichtigung von Dividendenzahlungen und Bezugsrechtserlösen)";
            }
        }

        public string Datenstand
        {
            get
            {
                // The month and year come from the last element of Daten and are formatted with
                // the current culture's month name. If Daten is empty, index -1 throws
                // ArgumentOutOfRangeException.
                return "Quelle: http://www.stoxx.com (Stand " + Daten[Daten.Count - 1].Date.ToString("MMMM yyyy") + ")";
            }
        }

        public string Bezeichnung
        {
            get
            {
                return "EURO STOXX 50 (ISIN EU0009658145)";
            }
        }


    }
}
