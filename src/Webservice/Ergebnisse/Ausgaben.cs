/*
 * Mirrors the core's expense data as serializable web-service result objects.
 * Ausgaben.fromFinanzplanerKern walks the core tree top-down: it converts the summary results,
 * then builds one Ausgabe per source entry, and each Ausgabe converts its own results and payment
 * stream. The conversion methods reuse nested objects that already exist, create only those that
 * are null, and empty lists before refilling them, so one instance can be refreshed again and
 * again from new core data.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class Ausgaben {
        public AusgabenErgebnisse Ergebnisse;
        public List<Ausgabe> Liste;
        public int Jahr;
        /// <summary>
        /// The three totals are taken over from the core as they are and are not recomputed from
        /// Liste, so editing Liste afterwards leaves them unchanged.
        /// </summary>
        public double SummeGesamt;
        public double SummeEinnahmen;
        public double SummeAusgaben;

        public Ausgaben() {
            this.Ergebnisse = new AusgabenErgebnisse();
            Liste = new List<Ausgabe>();
        }

        public void fromFinanzplanerKern(Finanzplaner.Ausgaben f) {
            if (this.Ergebnisse == null) { this.Ergebnisse = new AusgabenErgebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Liste == null) { Liste = new List<Ausgabe>(); }
            // Clearing first makes a second call replace the entries instead of appending to them;
            // a source list of three entries leaves three here.
            Liste.Clear();
            foreach (var fa in f.Liste) {
                var a = new Ausgabe();
                a.fromFinanzplanerKern(fa);
                Liste.Add(a);
            }
            Jahr = f.Jahr;
            SummeGesamt = f.SummeGesamt;
            SummeEinnahmen = f.SummeEinnahmen;
            SummeAusgaben = f.SummeAusgaben;
        }
    }

    [Serializable]
    public class Ausgabe  {
        public AusgabeErgebnisse Ergebnisse;
        public Zahlungsstrom Zahlungsstrom;

        public Ausgabe() {
            this.Ergebnisse = new AusgabeErgebnisse();
            this.Zahlungsstrom = new Zahlungsstrom();
        }

        /// <summary>
        /// Both nested members are overwritten in place; a null f, or a null f.Ergebnisse, throws a
        /// NullReferenceException before Zahlungsstrom is reached.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Ausgabe f) {
            if (this.Ergebnisse == null) { this.Ergebnisse = new AusgabeErgebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (this.Zahlungsstrom == null) { this.Zahlungsstrom = new Zahlungsstrom(); }
            this.Zahlungsstrom.fromFinanzplanerKern(f.Zahlungsstrom);
        }
    }

    [Serializable]
    public class AusgabeErgebnisse  {
        public string ZuordnungText;
        public List<SidebarItemFehler> FehlerListe;

        public AusgabeErgebnisse() {
            FehlerListe = new List<SidebarItemFehler>();
        }

        public void fromFinanzplanerKern(Finanzplaner.AusgabeErgebnisse f) {
            ZuordnungText = f.ZuordnungText;
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            FehlerListe.Clear();
            foreach (var i in f.FehlerListe) {
                var e = new SidebarItemFehler();
                e.fromFinanzplanerKern(i);
                FehlerListe.Add(e);
            }
        }
    }
}
