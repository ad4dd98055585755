/*
 * Converts the core's goals into serializable web-service objects. Ziele rebuilds its list with
 * one Ziel per source goal, each converted by its own fromFinanzplanerKern. ZielErgebnisse copies
 * the assignment text and key figures and rebuilds its error list.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class Ziele {
        public List<Ziel> Liste;

        public Ziele() {
            Liste = new List<Ziel>();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Ziele f) {
            if (Liste == null) { Liste = new List<Ziel>(); }
            // Clearing first makes a repeated conversion replace the goals instead of appending
            // duplicates.
            Liste.Clear();
            foreach (var i in f.Liste) {
                var z = new Ziel();
                z.fromFinanzplanerKern(i);
                Liste.Add(z);
            }
        }
    }

    [Serializable]
    public class ZielErgebnisse  {
        public string ZuordnungText;
        public List<SidebarItemFehler> FehlerListe;
        public double ZielErreichung;
        public double PlanRendite;
        public eFinanzanalyseRisikotyp Anlegertyp;
        public double ErreichtesKapital;

        public ZielErgebnisse() {
            FehlerListe = new List<SidebarItemFehler>();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.ZielErgebnisse f) {
            ZuordnungText = f.ZuordnungText;
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            FehlerListe.Clear();
            foreach(var e in f.FehlerListe) {
                var i = new SidebarItemFehler();
                i.fromFinanzplanerKern(e);
                FehlerListe.Add(i);
            }
            // These figures are copied as computed by the core; ZielErreichung is not derived here
            // from ErreichtesKapital.
            ZielErreichung = f.ZielErreichung;
            PlanRendite = f.PlanRendite;
            Anlegertyp = f.Anlegertyp;
            ErreichtesKapital = f.ErreichtesKapital;
        }
    }
}
