/*
 * Turns the core's children data into serializable web-service objects. Kinder converts its
 * summary results, rebuilds Liste with one Kind per source child, converts the selected child
 * separately, and copies the year and the per-person child counts. Each Kind holds only a
 * KindErgebnisse, which rebuilds its error list and refreshes its nested age result in place.
 * Nested objects are created in the constructors and recreated during conversion only when they
 * are null.
 */
using Finanzplaner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using System;
using System.Collections.Generic;

namespace Webservice.Ergebnisse {
    [Serializable]
    public class Kinder  {
        public KinderErgebnisse Ergebnisse;
        public List<Kind> Liste;
        public string BeschriftungKinder;
        public Kind SelectedKind;
        /// <summary>
        /// Copied as is and not checked against Liste; a value of 2 with a one-entry Liste would
        /// still be kept.
        /// </summary>
        public int SelectedKindIndex;
        public int AnzahlAktiveKinder;
        public int Jahr;
        /// <summary>
        /// The four counts are taken over from the core and are not derived from Liste or from
        /// birth dates here.
        /// </summary>
        public int Kunde_Anzahl_Kinder_Geb_bis_2008;
        public int Kunde_Anzahl_Kinder_Geb_ab_2008;
        public int Partner_Anzahl_Kinder_Geb_bis_2008;
        public int Partner_Anzahl_Kinder_Geb_ab_2008;

        public Kinder() {
            this.Ergebnisse = new KinderErgebnisse();
            Liste = new List<Kind>();
            SelectedKind = new Kind();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Kinder f) {
            if (this.Ergebnisse == null) { this.Ergebnisse = new KinderErgebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
            if (Liste == null) { Liste = new List<Kind>(); }
            Liste.Clear();
            foreach(var i in f.Liste) {
                var k = new Kind();
                k.fromFinanzplanerKern(i);
                Liste.Add(k);
            }
            BeschriftungKinder = f.BeschriftungKinder;
            if (SelectedKind == null) { SelectedKind = new Kind(); }
            // SelectedKind is converted into its own Kind object, so even when the core's selected
            // child is one of its list entries, SelectedKind and the matching Liste element are
            // separate objects here after serialization.
            SelectedKind.fromFinanzplanerKern(f.SelectedKind);
            SelectedKindIndex = f.SelectedKindIndex;
            AnzahlAktiveKinder = f.AnzahlAktiveKinder;
            Jahr = f.Jahr;
            Kunde_Anzahl_Kinder_Geb_bis_2008 = f.Kunde_Anzahl_Kinder_Geb_bis_2008;
            Kunde_Anzahl_Kinder_Geb_ab_2008 = f.Kunde_Anzahl_Kinder_Geb_ab_2008;
            Partner_Anzahl_Kinder_Geb_bis_2008 = f.Partner_Anzahl_Kinder_Geb_bis_2008;
            Partner_Anzahl_Kinder_Geb_ab_2008 = f.Partner_Anzahl_Kinder_Geb_ab_2008;
        }
    }

    [Serializable]
    public class Kind  {
        public KindErgebnisse Ergebnisse;

        public Kind() {
            this.Ergebnisse = new KindErgebnisse();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.Kind f) {
            if (this.Ergebnisse == null) { this.Ergebnisse = new KindErgebnisse(); }
            this.Ergebnisse.fromFinanzplanerKern(f.Ergebnisse);
        }
    }

    [Serializable]
    public class KindErgebnisse {
        public List<SidebarItemFehler> FehlerListe;
        public string BerechnungBis;
        public string BerechnungBisZeitpunkt;
        public string VollerName;
        public string VollerNameMitRolle;
        public eVisibility ZeigeEingabenAusbildung;
        public eVisibility ZeigeWarnungKinderfreibetrag;
        /// <summary>
        /// Alter is refreshed through its own fromFinanzplanerKern instead of being replaced, and
        /// is recreated first if it is null.
        /// </summary>
        public AlterErgebnis Alter;
        public double Kinderfreibetrag;
        public string KinderfreibetragText;
        public eVisibility ZeigePKVZuordnung;
        public eVisibility ZeigePKVEingaben;

        public KindErgebnisse() {
            FehlerListe = new List<SidebarItemFehler>();
            this.Alter = new AlterErgebnis();
        }

        public void fromFinanzplanerKern(Finanzplaner.Kundenverwaltung.KindErgebnisse f) {
            if (FehlerListe == null) { FehlerListe = new List<SidebarItemFehler>(); }
            // Clearing before the loop keeps a repeated conversion from collecting the same errors
            // twice.
            FehlerListe.Clear();
            foreach (var e in f.FehlerListe) {
                var i = new SidebarItemFehler();
                i.fromFinanzplanerKern(e);
                FehlerListe.Add(i);
            }
            BerechnungBis = f.BerechnungBis;
            BerechnungBisZeitpunkt = f.BerechnungBisZeitpunkt;
            VollerName = f.VollerName;
            VollerNameMitRolle = f.VollerNameMitRolle;
            ZeigeEingabenAusbildung = f.ZeigeEingabenAusbildung;
            ZeigeWarnungKinderfreibetrag = f.ZeigeWarnungKinderfreibetrag;
            if (this.Alter == null) { this.Alter = new AlterErgebnis(); }
            this.Alter.fromFinanzplanerKern(f.Alter);
            Kinderfreibetrag = f.Kinderfreibetrag;
            KinderfreibetragText = f.KinderfreibetragText;
            ZeigePKVZuordnung = f.ZeigePKVZuordnung;
            ZeigePKVEingaben = f.ZeigePKVEingaben;
        }
    }
}
