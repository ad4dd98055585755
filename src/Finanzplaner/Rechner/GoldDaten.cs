/*
 * Two sealed classes each load a monthly series from an embedded CSV resource when they are
 * constructed. They keep the raw values in Daten and the growth values from DatenreihenHelper in
 * DatenWertzuwachs. The lookups scan these lists for an exact date match and return 0 otherwise,
 * so a missing date looks like a zero value. The string properties supply chart texts, and
 * Datenstand takes its date from the last list entry.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner {
    public sealed class GoldDaten {
        public List<DatenPunktCompact> Daten = new List<DatenPunktCompact>();

        public GoldDaten() {
            var reader = new DatenreihenHelper();
            // ReadResource is called first, before the reader's results are taken. The name must
            // match the embedded resource's manifest name.
            reader.ReadResource("Finanzplaner.Daten.Datenreihen.Gold.csv");
            // This replaces the empty list from the field initializer.
            Daten = reader.Rohdaten();

            DatenWertzuwachs = reader.GetWertzuwachs();
        }

        private List<DatenPunktCompact> _datenWertzuwachs;

        public List<DatenPunktCompact> DatenWertzuwachs {
            get { return _datenWertzuwachs; }
            set { _datenWertzuwachs = value; }
        }

        /// <summary>
        /// Matching uses full DateTime equality, including the time of day. On duplicate dates the
        /// first entry wins, and an unmatched date gives 0.
        /// </summary>
        public double GetWert(DateTime datum) {
            for (var i = 0; i < Daten.Count; i++)
                if (Daten[i].Date == datum)
                    return Daten[i].Wert;
            return 0;
        }

        /// <summary>
        /// This is the same linear exact-match scan as GetWert, but over the growth series.
        /// </summary>
        public double GetWertZuwachs(DateTime datum) {
            for (var i = 0; i < DatenWertzuwachs.Count; i++)
                if (DatenWertzuwachs[i].Date == datum)
                    return DatenWertzuwachs[i].Wert;
            return 0;
        }

        public string WichtigerHinweis {
            get {
                return
                    "Datenreihe WU5501: Goldpreis in Frankfurt am Main, 1 kg Feingold / 1 DM, bis 12.1998\r\nDatenreihe WU5514: Goldpreis in London, 1 Unze Feingold / 1 Euro, ab 01.1999\r\n\r\nUmrechnung 1 Euro = 1,95583 DM, 1 KG = 32,150 Feinunzen";
            }
        }

        public string Diagrammtitel { get { return "Entwicklung des Goldpreises in Euro / Feinunze"; } }

        /// <summary>
        /// The month name follows the current culture. An empty Daten list makes the index -1 and
        /// throws.
        /// </summary>
        public string Datenstand { get { return "Quelle Deutsche Bundesbank (Stand " + Daten[Daten.Count - 1].Date.ToString("MMMM yyyy") + "), 1 Unze Feingold = 31,1034768 g"; } }

        public string Bezeichnung { get { return "Entwicklung des Goldpreises ab 12/1986 in Euro / Feinunze"; } }
    }

    public sealed class REXDaten {
        public List<DatenPunktCompact> Daten = new List<DatenPunktCompact>();
        /// <summary>
        /// The initializer is overwritten in the constructor, so the empty list never survives
        /// construction.
        /// </summary>
        public List<DatenPunktCompact> DatenWertzuwachs = new List<DatenPunktCompact>();

        public REXDaten() {
            var reader = new DatenreihenHelper();
            reader.ReadResource("Finanzplaner.Daten.Datenreihen.Rex.csv");
            Daten = reader.Rohdaten();

            DatenWertzuwachs = reader.GetWertzuwachs();
        }

        /// <summary>
        /// This uses the same exact-date scan as GoldDaten, with 0 returned when no entry matches.
        /// </summary>
        public double GetWert(DateTime datum) {
            for (var i = 0; i < Daten.Count; i++)
                if (Daten[i].Date == datum)
                    return Daten[i].Wert;

            return 0;
        }

        public double GetWertZuwachs(DateTime datum) {
            for (var i = 0; i < DatenWertzuwachs.Count; i++)
                if (DatenWertzuwachs[i].Date == datum)
                    return DatenWertzuwachs[i].Wert;

            return 0;
        }

        public string Diagrammtitel { get { return "REX Performanceindex / Basis: Ultimo 1987 = 100 / Monatsendstand"; } }

        /// <summary>
        /// Like GoldDaten, this reads the last entry and throws if Daten is empty.
        /// </summary>
        public string Datenstand { get { return "Deutsche Börse AG (Stand: " + Daten[Daten.Count - 1].Date.ToString("MMMM yyyy") + ")"; } }

        public string Bemerkung { get { return "Der REX-Performance-Index (REXP) der Deutsche Börse AG ist der zum Anleiheportefeuille des Deutschen Rentenindex (REX) passende Performanceindex. Er gibt die Wertentwicklung des REX-Portfolios an, in das die Kuponzahlungen unter Beibehaltung der Portfoliostruktur reinvestiert werden."; } }

        public string Bezeichnung { get { return "REX Performenceindex / Basis: Ultimo 1987 = 100 / Monatsendstand"; } }
    }
}
