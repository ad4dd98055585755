/*
 * Converts the core's housing-situation results and loan data into serializable web-service
 * objects. WohnsituationAngabenErgebnisse refreshes its time-until-purchase result in place and
 * copies five visibility flags. Darlehen refreshes its own results object and rebuilds Liste with
 * one converted Finanzierungsrechner for each source entry.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class WohnsituationAngabenErgebnisse {
        public AlterErgebnis DauerBisErwerb;
        public eVisibility ZeigeEigentumsangaben;
        public eVisibility ZeigeWohnflaecheMietwohnung;
        public eVisibility ZeigeFrageEigentumgewuenscht;
        public eVisibility ZeigeZielImmobilieVorgaben;
        public eVisibility ZeigeWertdesHausrats;

        public WohnsituationAngabenErgebnisse() {
            DauerBisErwerb = new AlterErgebnis();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.WohnsituationAngabenErgebnisse f) {
            if (DauerBisErwerb == null) { DauerBisErwerb = new AlterErgebnis(); }
            // DauerBisErwerb is recreated only when it is null; otherwise the existing object is
            // overwritten through its own conversion.
            DauerBisErwerb.fromFinanzplanerKern(f.DauerBisErwerb);
            ZeigeEigentumsangaben = f.ZeigeEigentumsangaben;
            ZeigeWohnflaecheMietwohnung = f.ZeigeWohnflaecheMietwohnung;
            ZeigeFrageEigentumgewuenscht = f.ZeigeFrageEigentumgewuenscht;
            ZeigeZielImmobilieVorgaben = f.ZeigeZielImmobilieVorgaben;
            ZeigeWertdesHausrats = f.ZeigeWertdesHausrats;
        }
    }

    [Serializable]
    public class Darlehen {
        public Darlehenergebnisse Ergebnisse;
        /// <summary>
        /// Each entry is a new Finanzierungsrechner built from the matching core entry, so this
        /// list shares no element objects with the source list.
        /// </summary>
        public List<Finanzierungsrechner> Liste;

        public Darlehen() {
            this.Ergebnisse = new Darlehenergebnisse();
            Liste = new List<Finanzierungsrechner>();
        }

        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.Darlehen f) {
            if (this.Ergebnisse == null) { this.Ergebnisse = new Darlehenergebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Liste == null) { Liste = new List<Finanzierungsrechner>(); }
            // Cleared before filling, so repeated calls leave exactly as many entries as f.Liste
            // has.
            Liste.Clear();
            foreach(var l in f.Liste) {
                var d = new Finanzierungsrechner();
                d.fromFinanzplanerKern(l);
                Liste.Add(d);
            }
        }
    }
}
