/*
 * Converts the core's income data into serializable web-service objects. Einnahmen copies its sums
 * and labels, then rebuilds Liste with one Einnahme per source entry. Each Einnahme refreshes its
 * results and payment stream in place, and EinnahmeErgebnisse rebuilds its error list. Null nested
 * members are recreated before use, and lists are cleared first, so repeated calls replace the
 * data instead of adding to it.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class Einnahmen {
        public double SummeWeitereEinnahmen;
        public double SummeWeitereEinnahmenKunde;
        public double SummeWeitereEinnahmenPartner;
        public string BeschriftungEinnahmen;
        public string BeschriftungEinnahmenShort;
        public List<Einnahme> Liste;

        public Einnahmen() {
            Liste = new List<Einnahme>();
        }

        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.Einnahmen f) {
            // The sums come straight from the core and are not added up from Liste here.
            SummeWeitereEinnahmen = f.SummeWeitereEinnahmen;
            SummeWeitereEinnahmenKunde = f.SummeWeitereEinnahmenKunde;
            SummeWeitereEinnahmenPartner = f.SummeWeitereEinnahmenPartner;
            BeschriftungEinnahmen = f.BeschriftungEinnahmen;
            BeschriftungEinnahmenShort = f.BeschriftungEinnahmenShort;
            if (Liste == null) { Liste = new List<Einnahme>(); }
            Liste.Clear();
            foreach (var e in f.Liste) {
                var i = new Einnahme();
                i.fromFinanzplanerKern(e);
                Liste.Add(i);
            }
        }
    }

    [Serializable]
    public class Einnahme  {
        public EinnahmeErgebnisse Ergebnisse;
        public Zahlungsstrom Zahlungsstrom;
        /// <summary>
        /// Aktiv is only carried over; the conversion puts inactive entries into Liste as well, so
        /// a consumer has to filter on this flag itself.
        /// </summary>
        public bool Aktiv;

        public Einnahme() {
            this.Ergebnisse = new EinnahmeErgebnisse();
            this.Zahlungsstrom = new Zahlungsstrom();
        }

        public void fromFinanzplanerKern(Finanzplaner.Einnahme f) {
            if (this.Ergebnisse == null) { this.Ergebnisse = new EinnahmeErgebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (this.Zahlungsstrom == null) { this.Zahlungsstrom = new Zahlungsstrom(); }
            this.Zahlungsstrom.fromFinanzplanerKern(f.Zahlungsstrom);
            Aktiv = f.Aktiv;
        }
    }

    [Serializable]
    public class EinnahmeErgebnisse  {
        public string ZuordnungText;
        public List<SidebarItemFehler> FehlerListe;

        public EinnahmeErgebnisse() {
            FehlerListe = new List<SidebarItemFehler>();
        }

        /// <summary>
        /// A null f.FehlerListe makes the foreach throw; an empty one leaves FehlerListe empty,
        /// since it was cleared first.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.EinnahmeErgebnisse f) {
            ZuordnungText = f.ZuordnungText;
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            FehlerListe.Clear();
            foreach(var i in f.FehlerListe) {
                var k = new SidebarItemFehler();
                k.fromFinanzplanerKern(i);
                FehlerListe.Add(k);
            }
        }
    }
}
