using System;

namespace Finanzplaner.Rechner.Model
{
    /// <summary>
    /// Hilfsklasse bei der Berechnung der bAV-Tabelle
    /// </summary>
    internal sealed class BavTabelleHilfswerte
    {
        /// <summary>
        /// Gesamtrente unten links
        /// </summary>
        public double GesamtrenteUntenLinks;
        /// <summary>
        /// Gesamtrente unten rechts
        /// </summary>
        public double GesamtrenteUntenRechts;
        /// <summary>
        /// GRV Rente aus aVersorgung
        /// </summary>
        public double GRVRenteVersorgung;
        /// <summary>
        /// GRV Rente aus dem Vergleich
        /// </summary>
        public double GRVRenteVergleich;
        /// <summary>
        /// Vorsorgelücke
        /// </summary>
        public double Vorsorgeluecke;
        /// <summary>
        /// KV Krankenver.
        /// </summary>
        public double KVKrankenversicherung;
        /// <summary>
        /// KV KV-Beiträge
        /// </summary>
        public double KVBeitraege;
        /// <summary>
        /// KV PV-Beiträge
        /// </summary>
        public double PVBeitraege;
        /// <summary>
        /// KV AV Beiträge
        /// </summary>
        public double AVBeitraege;
        /// <summary>
        /// Vorsorgelücke_Spalte2_Mittelwert
        /// </summary>
        public double Vorsorgeluecke_Spalte2_Mittelwert;
        /// <summary>
        /// Version aus Eingabedaten
        /// </summary>
        public double Version;
        /// <summary>
        /// Verfügbarkeit aus Eingabedaten
        /// </summary>
        public double Verfuegbarkeit;
        /// <summary>
        /// KassenPflichtMehrBedarf_einmalige_KV_Kosten_Angabe_Bezug
        /// </summary>
        public double KassenPflichtMehrBedarf_einmalige_KV_Kosten_Angabe_Bezug;
        /// <summary>
        /// KassenPflichtMehrBedarf_Spalte3_Abzug_einmalige_KV_Kosten
        /// </summary>
        public double KassenPflichtMehrBedarf_Spalte3_Abzug_einmalige_KV_Kosten;
        /// <summary>
        /// GRVSumme_Spalte3_Angabe_Bezug
        /// </summary>
        public double GRVSumme_Spalte3_Angabe_Bezug;
        /// <summary>
        /// GRVSumme_Spalte3_Abzug_einmalige_KV_Kosten
        /// </summary>
        public double GRVSumme_Spalte3_Abzug_einmalige_KV_Kosten;
        /// <summary>
        /// KassenPflichtMehrBedarf_Spalte5_Abzug_einmalige_KV_Kosten
        /// </summary>
        public double KassenPflichtMehrBedarf_Spalte5_Abzug_einmalige_KV_Kosten;
        /// <summary>
        /// GRVSumme_Spalte5_Abzug_einmalige_KV_Kosten
        /// </summary>
        public double GRVSumme_Spalte5_Abzug_einmalige_KV_Kosten;
        /// <summary>
        /// einmalige_KV_Kosten_FreiwKV_PKV_Spalte3
        /// </summary>
        public double einmalige_KV_Kosten_FreiwKV_PKV_Spalte3;
        /// <summary>
        /// btv1
        /// </summary>
        public double btv1;
        /// <summary>
        /// btv2
        /// </summary>
        public double btv2;
        /// <summary>
        /// Vorsorgelücke_Spalte5_Mittelwert
        /// </summary>
        public double Vorsorgeluecke_Spalte5_Mittelwert;
        /// <summary>
        /// BetriebsMehrbedarfLVBU
        /// </summary>
        public double BetriebsMehrbedarfLVBU;
        /// <summary>
        /// KassenPflichtMehrBedarfLVBU
        /// </summary>
        public double KassenPflichtMehrBedarfLVBU;
        /// <summary>
        /// btv_PV_PKV_Spalte3
        /// </summary>
        public double btv_PV_PKV_Spalte3;
        /// <summary>
        /// btv3
        /// </summary>
        public double btv3;
        /// <summary>
        /// einmalige_KV_Kosten_FreiwKV_PKV_Spalte5
        /// </summary>
        public double einmalige_KV_Kosten_FreiwKV_PKV_Spalte5;
        /// <summary>
        /// btv4
        /// </summary>
        public double btv4;
        /// <summary>
        /// btv_PV_PKV_Spalte5
        /// </summary>
        public double btv_PV_PKV_Spalte5;
        /// <summary>
        /// eProzent1
        /// </summary>
        public double eProzent1;
        /// <summary>
        /// eProzent2
        /// </summary>
        public double eProzent2;
        /// <summary>
        /// iProzent
        /// </summary>
        public double iProzent;
        /// <summary>
        /// eiProzent
        /// </summary>
        public double eiProzent;
        /// <summary>
        /// 13_Prozent
        /// </summary>
        public double Prozent13;
        /// <summary>
        /// Jetzt
        /// </summary>
        public double Jetzt;
        /// <summary>
        /// Aktuell
        /// </summary>
        public double Aktuell;
        /// <summary>
        /// Aktuell_KVPV_Angleich
        /// </summary>
        public double Aktuell_KVPV_Angleich;
        /// <summary>
        /// Aktuell_KVPV_Angleich2
        /// </summary>
        public double Aktuell_KVPV_Angleich2;
        /// <summary>
        /// Pflege_ambulant2
        /// </summary>
        public double Pflege_ambulant2;
        /// <summary>
        /// eKK
        /// </summary>
        public double eKK;
        /// <summary>
        /// GRVKV_Kosten_Prozentualbasis Spalte3
        /// </summary>
        public double GRVKV_Kosten_Prozentualbasis_Spalte3;
        /// <summary>
        /// GRVKV_Kosten_Prozentualbasis Spalte3_Angleich
        /// </summary>
        public double GRVKV_Kosten_Prozentualbasis_Spalte3_Angleich;
        /// <summary>
        /// GRVKV_Kosten_Prozentualbasis Spalte5
        /// </summary>
        public double GRVKV_Kosten_Prozentualbasis_Spalte5;
        /// <summary>
        /// GRVKV_Kosten_Prozentualbasis Spalte5_Angleich
        /// </summary>
        public double GRVKV_Kosten_Prozentualbasis_Spalte5_Angleich;

        /// <summary>
        /// The fields have no initialisers, so every value starts at 0.0.
        /// </summary>
        public BavTabelleHilfswerte()
        { }

        /// <summary>
        /// Returns an independent copy. Every field is a double, which is a value type, so the
        /// shallow MemberwiseClone already duplicates all values. Later writes to either object do
        /// not reach the other.
        /// </summary>
        public BavTabelleHilfswerte Kopie()
        {
            // MemberwiseClone returns an object of this same runtime type, so the as-cast never
            // yields null here.
            return this.MemberwiseClone() as BavTabelleHilfswerte;
        }

        /// <summary>
        /// Adds only thirteen of the 44 fields, each with weight one. The two GesamtrenteUnten
        /// values, Verfuegbarkeit, every Spalte5 value, btv1, btv2, the percentage fields and the
        /// KassenPflicht values are not part of it. Version is added like the amounts, so a Version
        /// of 2 adds 2 to the result. A field added to the class is not summed unless it is added
        /// here. Example: GRVRenteVersorgung 1200, KVBeitraege 150, PVBeitraege 40 and the other
        /// ten at 0 give 1390. If any summed field is NaN, the result is NaN.
        /// </summary>
        public double Summe()
        {
            return this.GRVRenteVersorgung + this.GRVRenteVergleich + this.GRVSumme_Spalte3_Angabe_Bezug + this.GRVSumme_Spalte3_Abzug_einmalige_KV_Kosten + this.KVKrankenversicherung + this.KVBeitraege + this.PVBeitraege + this.AVBeitraege + this.Vorsorgeluecke + this.btv4 + this.btv3 + this.Vorsorgeluecke_Spalte2_Mittelwert + this.Version;
        }

        /// <summary>
        /// Alle Werte auf Standard (0)
        /// </summary>
        public void Zuruecksetzen()
        {
            // Sets all 44 fields back to 0.0. The order does not matter, because no assignment
            // reads another field. Afterwards the object is in the same state as a freshly
            // constructed one. A field added to the class has to be added here as well, or it
            // keeps its old value across a reset, while the constructor and Kopie cover it without
            // any change.
            this.GesamtrenteUntenLinks = 0.0;
            this.GesamtrenteUntenRechts = 0.0;
            this.GRVRenteVersorgung = 0.0;
            this.KVBeitraege = 0.0;
            this.PVBeitraege = 0.0;
            this.AVBeitraege = 0.0;
            this.GRVRenteVergleich = 0.0;
            this.Vorsorgeluecke = 0.0;
            this.KVKrankenversicherung = 0.0;
            this.Vorsorgeluecke_Spalte2_Mittelwert = 0.0;
            this.Version = 0.0;
            this.Verfuegbarkeit = 0.0;
            this.KassenPflichtMehrBedarf_einmalige_KV_Kosten_Angabe_Bezug = 0.0;
            this.KassenPflichtMehrBedarf_Spalte3_Abzug_einmalige_KV_Kosten = 0.0;
            this.GRVSumme_Spalte3_Angabe_Bezug = 0.0;
            this.GRVSumme_Spalte5_Abzug_einmalige_KV_Kosten = 0.0;
            this.btv2 = 0.0;
            this.btv1 = 0.0;
            this.GRVSumme_Spalte3_Abzug_einmalige_KV_Kosten = 0.0;
            this.KassenPflichtMehrBedarf_Spalte5_Abzug_einmalige_KV_Kosten = 0.0;
            this.eiProzent = 0.0;
            this.Prozent13 = 0.0;
            this.Jetzt = 0.0;
            this.Aktuell = 0.0;
            this.Aktuell_KVPV_Angleich = 0.0;
            this.Aktuell_KVPV_Angleich2 = 0.0;
            this.eKK = 0.0;
            this.iProzent = 0.0;
            this.eProzent1 = 0.0;
            this.eProzent2 = 0.0;
            this.GRVKV_Kosten_Prozentualbasis_Spalte5_Angleich = 0.0;
            this.einmalige_KV_Kosten_FreiwKV_PKV_Spalte3 = 0.0;
            this.Vorsorgeluecke_Spalte5_Mittelwert = 0.0;
            this.BetriebsMehrbedarfLVBU = 0.0;
            this.KassenPflichtMehrBedarfLVBU = 0.0;
            this.btv_PV_PKV_Spalte3 = 0.0;
            this.btv3 = 0.0;
            this.einmalige_KV_Kosten_FreiwKV_PKV_Spalte5 = 0.0;
            this.btv4 = 0.0;
            this.btv_PV_PKV_Spalte5 = 0.0;
            this.Pflege_ambulant2 = 0.0;
            this.GRVKV_Kosten_Prozentualbasis_Spalte3 = 0.0;
            this.GRVKV_Kosten_Prozentualbasis_Spalte3_Angleich = 0.0;
            this.GRVKV_Kosten_Prozentualbasis_Spalte5 = 0.0;
        }
    }
}
